using DataStore.HistoryProcessing;
using GUI.WPF.SmsHistory.View;
using GUI.WPF.ViewModel;

namespace GUI.WPF.ChatGroupHistory
{
    /// <summary>
    /// The group chats of the last days, read from the group chat history.
    /// </summary>
    public class GroupChatHistoryWindow : HistoryWindow
    {
        public GroupChatHistoryWindow()
            : base(Locale.Localization.GetString("GroupChatHistoryHeaderLabel"))
        {
            GetHistory = GChatHistoryMap.Instance.GetHistory;
        }

        protected override string EventType => "GCHAT";
    }

    public class GroupChatHistoryViewModel : ViewModelBase
    {
    }
}
