using GUI.WPF.ViewModel;

namespace GUI.WPF.SmsHistory.ViewModel
{
    public class SmsHistoryViewModel : ViewModelBase
    {
    }
}
