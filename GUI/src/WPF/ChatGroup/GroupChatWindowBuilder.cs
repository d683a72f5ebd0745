namespace GUI.WPF.ChatGroup
{
    using MultiGroupChat.View;
    using MultiGroupChat.ViewModel;

    using View;

    public class GroupChatWindowBuilder
    {
        /// <summary>
        /// lock object
        /// </summary>
        private static object _lockObject = new object();

        /// <summary>
        /// protected group chat window builder instance
        /// </summary>
        protected static GroupChatWindowBuilder _instance;

        /// <summary>
        /// protected constructor
        /// </summary>
        protected GroupChatWindowBuilder()
        {
        }

        /// <summary>
        /// Gets GroupChatWindowBuilder instance for thread safety
        /// </summary>
        public static GroupChatWindowBuilder Instance
        {
            get
            {
                if (_instance == null)
                {
                    lock (_lockObject)
                    {
                        if (_instance == null)
                        {
                            _instance = new GroupChatWindowBuilder();
                        }
                    }
                }

                return _instance;
            }
        }

        public virtual SelectConversationWindow BuildSelectConversationWindow()
        {
            return new SelectConversationWindow();
        }

        public virtual EnterChatNameWindow BuildEnterChatNameWindow()
        {
            return new EnterChatNameWindow();
        }

        /// <summary>
        /// Builds multi group chat window
        /// </summary>
        /// <param name="viewModel">view model</param>
        /// <returns>multi group chat window</returns>
        public virtual MultiGroupChatWindow BuildMultiGroupChatWindow(MultiGroupChatViewModel viewModel)
        {
            var window = new MultiGroupChatWindow();
            window.DataContext = viewModel;

            return window;
        }
    }
}
