using System.Collections.Generic;
using GUI.WPF.Settings.Attribytes;

namespace GUI.WPF.Settings.ViewModel.Accounts
{
    public abstract class OAuth1Account : AbstractAccount
    {
        private string _token;
        private string _tokenSecret;

        #region Properties

        public abstract string UserName { get; set; }

        public OAuth1Account(IEnumerable<AbstractAccount> accounts)
            : base(accounts)
        {
            
        }

        public OAuth1Account(bool isEnable, string userId, string token, IEnumerable<AbstractAccount> accounts)
            : base(isEnable, userId, accounts)
        {
            Token = token;
        }

        public override string DisplayName
        {
            get
            {
                return UserId;
            }
        }

        public override bool IsDeletable
        {
            get { return true; }
        }

        public override bool IsDefaultable
        {
            get { return false; }
        }
        [ApplyData]
        public string Token
        {
            get { return _token; }
            set
            {
                _token = value;
            }
        }
        [ApplyData]
        public string TokenSecret
        {
            get { return _tokenSecret; }
            set
            {
                _tokenSecret = value;
            }
        }

        public bool Authorized { get { return !string.IsNullOrEmpty(Token); }}

        public override bool IsAdding
        {
            get { return true; }
        }

        #endregion Properties
    }
}
