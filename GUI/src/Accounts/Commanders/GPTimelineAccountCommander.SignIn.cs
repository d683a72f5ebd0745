namespace GUI.Accounts.Commanders
{
    using System;
    using System.Linq;

    using GUI.Infrastructure;
    using GUI.WPF.ViewModel;

    using PelnoTro.SocialMedia.GPlus;

    using NLog;

    using ElleLia.Abstract;
    using ElleLia.Enums;

    using GarviDex.Objects;

    public partial class GPTimelineAccountCommander : BaseAccountCommnader, IStatusCommander
    {
        #region Fields

        private static readonly Logger RLogger;

        private string _token;

        #endregion
        public GPTimelineAccountCommander()
        {
            GPlusManager.Instance.OnConnectionStatusChanged += this.GPlusOnConnectionStatusChanged;
            GPlusManager.Instance.RequestPin = this.GetGoogleAuthPinCode;
            GPlusManager.Instance.OnErrorMessage += this.GPlusOnEventMessage;
            this._token = string.Empty;
        }

        static GPTimelineAccountCommander()
        {
            RLogger = LogManager.GetCurrentClassLogger();
        }

        #region Public methods

        public void SetAccountsOffline()
        {
            this.SetDown();

        }

        public void SetStatus(EnuBuddyStatus status)
        {
            switch (status)
            {
                case EnuBuddyStatus.ONLINE:
                    this.SetUp();
                    break;

                case EnuBuddyStatus.OFFLINE:
                    this.SetDown();
                    break;
            }
        }

        #endregion

        #region Methods

        private void SetUp()
        {
            if (CanEnableAccount())
            {
                this.GetGPlusRefreshToken();
                if (!string.IsNullOrEmpty(_token))
                {
                    GPlusManager.Instance.Login(this._token);
                }
            }
        }

        private void SetDown()
        {
            if (GPlusManager.Instance.Connected)
            {
                GPlusManager.Instance.Logout();
            }
        }

        private void GetGPlusRefreshToken()
        {
            try
            {
                var acc = GwtalkProfile.Instance.Profile.GoogleTokens.FirstOrDefault();

                if (acc != null && acc.Enabled)
                {
                    _token = acc.Token;
                }
                else
                {
                    _token = string.Empty;
                }
            }
            catch (Exception ex)
            {
                RLogger.Log(LogLevel.Error, ex);
            }
        }

        private void GPlusOnEventMessage(object sender, ElleLia.Common.EventArgs<string> e)
        {
            MainViewModel.Instance.VisualLogger.Log(e.Data);
        }

        private void GPlusOnConnectionStatusChanged(object sender, ElleLia.Common.EventArgs<string> e)
        {

        }

        private string GetGoogleAuthPinCode(Uri authUri)
        {
            string pin = string.Empty;

            Action action = () =>
                {
                    var authorizeWindow = new GUI.WPF.Settings.View.GoogleAuthorizeWindow();
                    authorizeWindow.AuthUri = authUri;

                    authorizeWindow.ShowDialog();

                    if (authorizeWindow.Success)
                    {
                        pin = authorizeWindow.PinCode;
                    }
                };

            System.Windows.Application.Current.Dispatcher.Invoke(action);

            return pin;
        }
        #endregion
    }
}
