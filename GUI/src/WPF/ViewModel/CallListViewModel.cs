using System.Collections.ObjectModel;

namespace GUI.WPF.ViewModel.IncomingOutgoingCalls
{
    /// <summary>
    /// One incoming or outgoing call shown in the call list popup.
    /// </summary>
    public class CallListItem
    {
        public CallListItem(GUI.Notifications.Call call)
        {
            Call = call;
        }

        public GUI.Notifications.Call Call { get; private set; }
    }

    /// <summary>
    /// The calls of the call list popup, and the popup's offset while the user drags it.
    /// </summary>
    public class CallListViewModel : ViewModelBase
    {
        private int? _startX;
        private int? _startY;
        private double _horizontalOffset;
        private double _verticalOffset;

        public CallListViewModel()
        {
            Calls = new ObservableCollection<CallListItem>();
        }

        public ObservableCollection<CallListItem> Calls { get; private set; }

        public double HorizontalOffset
        {
            get { return _horizontalOffset; }
            set { _horizontalOffset = value; OnPropertyChanged("HorizontalOffset"); }
        }

        public double VerticalOffset
        {
            get { return _verticalOffset; }
            set { _verticalOffset = value; OnPropertyChanged("VerticalOffset"); }
        }

        public void AddCall(CallListItem call)
        {
            Invoke(() => Calls.Add(call));
        }

        public void MovePopup(int x, int y)
        {
            if (_startX.HasValue && _startY.HasValue)
            {
                HorizontalOffset += x - _startX.Value;
                VerticalOffset += y - _startY.Value;
            }
            _startX = x;
            _startY = y;
        }

        public void ResetPopupMovement()
        {
            _startX = null;
            _startY = null;
        }
    }
}
