using GUI.WPF.ViewModel;

namespace GUI.WPF.FileHistory.ViewModel
{
    public class FileHistoryViewModel : ViewModelBase
    {
    }
}
