using System;
using System.Windows;
using ElleLia.EventBroker;

namespace GUI.WPF.SkypeAuth.View
{
    /// <summary>
    /// The list of Skype users asking for authorization; it closes when the collection is emptied.
    /// </summary>
    public partial class SkypeAuthCollection : Window
    {
        public SkypeAuthCollection()
        {
            InitializeComponent();
            EventBroker<SkypeAuthCloseRequest>.Events += CloseRequest;
            Closed += (s, e) => EventBroker<SkypeAuthCloseRequest>.Events -= CloseRequest;
        }

        private void CloseRequest(object sender, SkypeAuthCloseRequest e)
        {
            Dispatcher.BeginInvoke((Action)Close);
        }
    }
}
