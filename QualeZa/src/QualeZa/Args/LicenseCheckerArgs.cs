namespace QualeZa.Args
{
    using System;

    public class LicenseCheckerArgs : System.EventArgs
    {
        #region Properties

        public bool Error
        {
            get; private set;
        }

        public string Message
        {
            get; private set;
        }

        public byte[] Key
        {
            get; private set;
        }

        public Guid LicenseId
        {
            get; private set;
        }
        #endregion
        #region Constructors

        private LicenseCheckerArgs()
            : base()
        {
            this.Message = string.Empty;
        }

        public LicenseCheckerArgs(bool error, string message)
            : this()
        {
            this.Error = error;
            this.Message = message;
        }

        public LicenseCheckerArgs(byte[] key, Guid guid)
            : this()
        {
            this.Key = key;
            this.LicenseId = guid;
        }
        #endregion
    }
}
