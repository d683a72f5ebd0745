/*
 * Registration welcome window that reports its closing through the event broker and stays open
 * until DialogResult is true. Window_Closing publishes a notice with WindowClosed false and
 * cancels the close unless DialogResult is true. Model_DialogResultChanged sets DialogResult to
 * true for any registration result except DontDoAnything and Retry. Window_Closed then publishes a
 * second notice with WindowClosed true.
 */
using GUI.WPF;
using System.ComponentModel;
using System.Windows;
using System.Windows.Navigation;
using ElleLia.EventBroker;
using System;
using System.Windows.Forms;

namespace GUI.WPF.Registration
{
    public partial class Welcome : Window
    {
        public Welcome()
        {
            InitializeComponent();
        }

        private void Hyperlink_RequestNavigate(object sender, RequestNavigateEventArgs e)
        {
            // Passes the link's address to Process.Start rather than navigating inside the window.
            System.Diagnostics.Process.Start(e.Uri.ToString());
        }

        private void Window_Closing(object sender, CancelEventArgs e)
        {
            ///Закрытие окна
            EventBroker<ViewRegirstrationCloseArgs>.DoEvent(this, new ViewRegirstrationCloseArgs(false));
            // DialogResult is a nullable bool. For null, !null is null, so ?? gives true and the
            // close is cancelled; false also cancels. Only true lets the window close, and the
            // false notice above has already been published either way.
            e.Cancel = !DialogResult ?? true;
        }

        public void Model_DialogResultChanged(object sender, DialogResultChangedArgs e)
        {

            switch (e.RegResult)
            {
                // These two results leave the window open; every other value ends the dialog.
                case GUI.Enums.RegistrationResult.DontDoAnything:
                    break;
                case GUI.Enums.RegistrationResult.Retry:
                    break;
                default:
                    Action invokeAction = () =>
                    {
                        DialogResult = true;
                    };
                    // When WindowsInvoker reports that an invoke is required, the assignment goes
                    // through WindowsInvoker.Invoke; otherwise it runs on the calling thread.
                    if (WindowsInvoker.InvokeRequired())
                    {
                        WindowsInvoker.Invoke(invokeAction);
                    }
                    else
                    {
                        invokeAction();
                    }

                    break;
            }
        }

        /// <summary>
        /// Событие закрытия окна
        /// </summary>
        private void Window_Closed(object sender, EventArgs e)
        {
            //Обьект аргументов определяющий закрыта форма или нет
            EventBroker<ViewRegirstrationCloseArgs>.DoEvent(this, new ViewRegirstrationCloseArgs(true));
        }
        
    }
}
