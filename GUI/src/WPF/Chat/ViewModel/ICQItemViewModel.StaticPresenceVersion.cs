using GUI.WPF.AccountPresenter.Presence;
using ElleLia.Providers;
using ElleLia.Enums;

namespace GUI.WPF.Chat.ViewModel
{
    public class ICQItemViewModel : ChatItemViewModel
    {
        /// <summary>
        /// Inializes instance of the ICQItemViewModel class
        /// </summary>
        /// <param name="chat">chat as BaseChat instance</param>
        /// <param name="notification">chat notification when frame is inactive</param>
        /// <param name="removeChat">onremove event</param>
        public ICQItemViewModel(BaseChat chat, ChatNotification notification, System.Action<ChatItemViewModel> removeChat)
            : base(chat, notification, removeChat)
        { }
        
        /// <summary>
        /// Defines attributions of the class
        /// </summary>
        static ICQItemViewModel()
        {
            _presence = new ICQPresence();
        }

        /// <summary>
        /// Returns Framing snapshot for concrety chat protocols
        /// </summary>
        public override string ProtocolIcon
        {
           get { return _presence.GetPresence(Presence); }
        }

        public override string OfflineProtocolIcon { get { return _presence.GetPresence(ElleLia.Enums.EnuBuddyStatus.eOffline); } }

        /// <summary>
        /// Prepares account name for current account
        /// </summary>
        /// <returns>account name as string</returns>
        protected override string GetAcccountName()
        {
            string accountName = _chat.AccountName;

            //HACK to show domain name (username@domain.comrespons00010)
            if (string.IsNullOrEmpty(accountName) == false)
            {
                accountName += "@" + _chat.AccountDomain;
                accountName = accountName.Substring(0, accountName.IndexOf("@respons"));
            }
            return accountName;
        }

        #region Private Fields

        /// <summary>
        /// container for GW color impression
        /// </summary>
        private static ICQPresence _presence;

        #endregion
    }
}
