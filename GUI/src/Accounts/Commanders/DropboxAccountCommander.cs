using System;
using System.Linq;
using PelnoTro.SocialMedia.Dropbox;
using NLog;
using ElleLia.Enums;


namespace GUI.Accounts.Commanders
{
    public class DropboxAccountCommander : BaseAccountCommnader, ElleLia.Abstract.IStatusCommander
    {
        #region Fields

        private static readonly Logger RLogger = LogManager.GetCurrentClassLogger();
        private string _token;
        private string _tokenSecret;
        #endregion

        #region Constructors
        public DropboxAccountCommander()
        {
            DropboxManager.Instance.OnConnectionStatusChanged += OnConnectionStatusChanged;
            DropboxManager.Instance.OnEventMessage += OnEventMessage;
            _tokenSecret = _token = string.Empty;
        }
        #endregion

        #region EventHandlers
        private void OnEventMessage(object sender, ElleLia.Common.EventArgs<string> e)
        {
            GUI.WPF.ViewModel.MainViewModel.Instance.VisualLogger.Log(e.Data);
        }

        private void OnConnectionStatusChanged(object sender, ElleLia.Common.EventArgs<string> e)
        {
            var dropboxPresence = DropboxManager.Instance.Connected ? EnuBuddyStatus.ONLINE : EnuBuddyStatus.OFFLINE;
            GUI.WPF.ViewModel.MainViewModel.Instance.DropBoxPresence.SetStatus(dropboxPresence);
            OnEventMessage(this, e);
        }
        #endregion

        #region Methods

        public void SetAccountsOnline()
        {
            SetUp();
        }

        public void SetAccountsOffline()
        {
            SetDown();
        }

        public void ReconnectAccounts()
        {
            SetDown();
            SetUp();
        }

        public void CorrelateAccounts()
        {
        }

        public void SetStatus(EnuBuddyStatus status)
        {
            switch (status)
            {
                case EnuBuddyStatus.ONLINE:
                    SetUp();
                    break;
                case EnuBuddyStatus.OFFLINE:
                    SetDown();
                    break;
            }
        }

        public void RemoveOldAccounts()
        {
        }


        private void SetUp()
        {
            try
            {
                var dropboxProfile = GUI.Infrastructure.GwtalkProfile.Instance.Profile.DropboxTokens.FirstOrDefault();

                if (dropboxProfile != null && dropboxProfile.Enabled)
                {
                    DropboxRefreshToken(dropboxProfile);
                    DropboxManager.Instance.Login(_token, _tokenSecret);
                }
            }
            catch (Exception ex)
            {
                RLogger.Log(LogLevel.Error, ex);
            }
        }

        private void DropboxRefreshToken(GarviDex.Objects.TorbeLioDropbox profile)
        {
            _token = profile.Token;
            _tokenSecret = profile.TokenSecret;
        }

        private void SetDown()
        {
            if (DropboxManager.Instance.Connected)
            {
                DropboxManager.Instance.Logout();
            }
        }
        #endregion
    }
}
