using System;

namespace PelnoTro.SocialMedia.Twitter.Args
{
    public class TwitterQueryExceptionArgs : EventArgs
    {
        private string _errorMessage;

        public string ErrorMessage
        {
            get { return _errorMessage; }
            private set { _errorMessage = value; }
        }

        public TwitterQueryExceptionArgs(string errorMessage)
        {
            ErrorMessage = errorMessage;
        }
    }
}
