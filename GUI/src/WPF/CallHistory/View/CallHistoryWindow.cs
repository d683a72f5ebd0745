using ElleLia.Enums;
using GUI.WPF.SmsHistory.View;

namespace GUI.WPF.CallHistory.View
{
    public class CallHistoryWindow : HistoryWindow
    {
        private long _activeCallId = -1;

        public CallHistoryWindow()
            : base(Locale.Localization.GetString("History.CallsHeader"))
        {
        }

        /// <summary>The history row of the call in progress, or -1; its row changes while the call lasts.</summary>
        public long ActiveCallId
        {
            get { return _activeCallId; }
            set
            {
                _activeCallId = value;
                UpdateHistory();
            }
        }

        protected override string EventType => "CALL";

        public void SetMissedCallsTabActive()
        {
            RowFilter = string.Format("Event_Status = '{0}'", EnuCallTypes.Missed);
            UpdateHistory();
        }
    }
}
