using GUI.WPF.SmsHistory.View;

namespace GUI.WPF.FileHistory.View
{
    public class FileHistoryWindow : HistoryWindow
    {
        public FileHistoryWindow()
            : base(Locale.Localization.GetString("Files.FileHistoryHeader1"))
        {
        }

        protected override string EventType => "FILE";
    }
}
