/*
 * Event arguments for a failed Twitter query, carrying a message and, when built from an
 * exception, that exception too.
 */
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

        public Exception Exception { get; private set; }

        public TwitterQueryExceptionArgs(string errorMessage)
        {
            ErrorMessage = errorMessage;
        }

        /// <summary>
        /// Takes the exception's message first, so a null exception throws NullReferenceException
        /// before the body runs.
        /// </summary>
        public TwitterQueryExceptionArgs(Exception exception)
            : this(exception.Message)
        {
            Exception = exception;
        }
    }
}
