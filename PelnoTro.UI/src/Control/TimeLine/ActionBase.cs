using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Input;

namespace PelnoTro.UI.Control.TimeLine
{
    public abstract class ActionBase : INotifyPropertyChanged
    {
        protected bool _enable;
        protected ActionItemState _state;
        protected Visibility _visibility;

        protected ActionBase()
        {
            _enable = true;
        }

        public abstract ICommand Command { get; set; }

        public abstract String ToolTipText { get; set; }

        public event PropertyChangedEventHandler PropertyChanged;

        public virtual bool Enable
        {
            get { return _enable; }
            set
            {
                _enable = value;
                PropertyChangedHandler("Enable");
            }
        }

        public virtual ActionItemState State
        {
            get { return _state; }
            set
            {
                _state = value;
                PropertyChangedHandler("State");
                PropertyChangedHandler("ToolTipText");
            }
        }

        protected void PropertyChangedHandler(string proprty)
        {
            if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(proprty));
        }

        public Visibility Visibility
        {
            get { return _visibility; }
            set
            {
                _visibility = value;
                PropertyChangedHandler("Visibility");
            }
        }

        public void UpdateText()
        {
            PropertyChangedHandler("ToolTipText");
        }
    }
}
