using System;
using ElleLia.Enums;

namespace GUI.WPF.Controls.CallLineItem.ViewModel
{
    /// <summary>The state of one call line; the line commands follow its changes.</summary>
    public class LineViewModel : GUI.WPF.ViewModel.ViewModelBase, ILineState
    {
        private EnuLineState _lineState;

        public LineViewModel(byte line)
        {
            Line = line;
        }

        public event EventHandler<LineStateArgs> StateChanged = delegate { };

        public byte Line { get; private set; }

        public EnuLineState LineState
        {
            get { return _lineState; }
            set
            {
                _lineState = value;
                OnPropertyChanged("LineState");
                StateChanged(this, new LineStateArgs(this));
            }
        }
    }
}
