/*
 * Opens a direct chat through a Twitter manager. Chats are keyed by the account string, while the
 * display name goes to the base class and to chat creation.
 */
namespace GUI.ChatManagement
{
    using ElleLia.SocialMedia.Twitter;

    public class TwitterOpenChatCommand : OpenChatCommand
    {
        #region Fields

        private readonly ITwitterManager _manager;

        /// <summary>
        /// Отображаемое имя
        /// </summary>
        private readonly string _displayName;

        private readonly string _account;
        #endregion

        public TwitterOpenChatCommand(ITwitterManager manager, string displayName, string account, long contactid)
            : base(displayName, contactid)
        {
            _manager = manager;
            _displayName = displayName;
            _account = account;
        }

        protected override void PrepareChat()
        {
            // When the manager is disconnected, the command returns without any message to the
            // user.
            if (!_manager.Connected)
            {
                return;
            }

            // Both the existence check and activation use _account, so a chat created once is
            // reused on later calls with the same account.
            if (!_manager.ChatManager.ChatIsExist(_account))
            {
                _manager.ChatManager.CreateChat(_displayName, _account, false, _RContactId);
            }

            _manager.ChatManager.ActiveChat(_account);
        }
    }
}
