using GUI.WPF.AccountPresenter.Presence;
using ElleLia.Providers;
using ElleLia.Enums;

namespace GUI.WPF.Chat.ViewModel
{
    public class NovellItemViewModel : ChatItemViewModel
    {
        /// <summary>
        /// Inializes instance of the NovellItemViewModel class
        /// </summary>
        /// <param name="chat">chat as BaseChat instance</param>
        /// <param name="notification">chat notification when frame is inactive</param>
        /// <param name="removeChat">onremove event</param>
        public NovellItemViewModel(BaseChat chat, ChatNotification notification, System.Action<ChatItemViewModel> removeChat)
            : base(chat, notification, removeChat)
        { }

        /// <summary>
        /// Defines attributions of the class
        /// </summary>
        static NovellItemViewModel()
        {
            _presence = new NovellPresence();
        }

        /// <summary>
        /// Returns Framing snapshot for concrety chat protocols
        /// </summary>
        public override string ProtocolIcon
        {
            get { return _presence.GetPresence(_chat.OnlineStatus); }
        }

        public override string OfflineProtocolIcon { get { return _presence.GetPresence(ElleLia.Enums.EnuBuddyStatus.OFFLINE); } }

        /// <summary>
        /// Prepares account name for current account
        /// </summary>
        /// <returns>account name as string</returns>
        protected override string GetAcccountName()
        {
            return _chat.AccountName + "@" + _chat.AccountDomain;
        }

        private string _contactDidntRecieveMsg { get { return Locale.Localization.GetString("thcontactDidntRecieveMsg"); } }

        protected override void ChatOnSystemMessage(object sender, SystemMessageArgs messageArgs)
        {
            if (messageArgs.Message.Contains(_contactDidntRecieveMsg))
            {
                messageArgs.SaveInHistory = true;
            }
            base.ChatOnSystemMessage(sender, messageArgs);
        }
        
        #region Private Fields

        /// <summary>
        /// container for GW color impression
        /// </summary>
        private static NovellPresence _presence;

        #endregion
    }
}
