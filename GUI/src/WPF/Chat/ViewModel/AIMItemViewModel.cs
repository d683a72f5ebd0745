using GUI.WPF.AccountPresenter.Presence;
using ElleLia.Providers;

namespace GUI.WPF.Chat.ViewModel
{
    public class AIMItemViewModel : ChatItemViewModel
    {
        /// <summary>
        /// Inializes instance of the AIMItemViewModel class
        /// </summary>
        /// <param name="chat">chat as BaseChat instance</param>
        /// <param name="notification">chat notification when frame is inactive</param>
        /// <param name="removeChat">onremove event</param>
        public AIMItemViewModel(BaseChat chat, ChatNotification notification, System.Action<ChatItemViewModel> removeChat)
            : base(chat, notification, removeChat)
        { }

        static AIMItemViewModel()
        {
            _presence = new AIMPresence();
        }

        /// <summary>
        /// Frame protocol icon
        /// </summary>
        public override string ProtocolIcon
        {
            get { return _presence.GetPresence(Presence); }
        }

        public override string OfflineProtocolIcon { get { return _presence.GetPresence(ElleLia.Enums.EnuBuddyStatus.OFFLINE); } }

        #region Private Methods

        /// <summary>
        /// Returns account name of current AIM account
        /// </summary>
        /// <returns>String representation of the account name</returns>
        protected override string GetAcccountName()
        {
            return _chat.AccountName;
        }

        #endregion

        #region Private Fields

        /// <summary>
        /// container for GW color impression
        /// </summary>
        private static AIMPresence _presence;

        #endregion
    }
}
