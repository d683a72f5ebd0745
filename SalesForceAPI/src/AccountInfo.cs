namespace SalesForceAPI
{
    /// <summary>
    /// The account the controller logs in with. SalesForce takes the security token appended to
    /// the password.
    /// </summary>
    internal class AccountInfo
    {
        private readonly string _password;
        private readonly string _securityToken;

        public AccountInfo(string userName, string password, string securityToken)
        {
            UserName = userName;
            _password = password;
            _securityToken = securityToken;
        }

        public string UserName { get; private set; }

        public string Password
        {
            get { return _password + _securityToken; }
        }
    }
}
