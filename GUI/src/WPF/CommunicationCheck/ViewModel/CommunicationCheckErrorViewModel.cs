/*
 * Backs the detail window opened for one Item. The constructor takes the window from
 * CommunicatonCheckErrorWindow.CheckErrorWindow, makes itself the window's DataContext, hooks the
 * window's Closed event and shows it. Title, AccountTypeText and Description are read from the
 * item on each get, so they follow the item's current values. The label texts are looked up in
 * Localization on every read.
 */
using GUI.WPF.CommunicationCheck.View;
using Locale;
using System;
using System.Text;

namespace GUI.WPF.CommunicationCheck.ViewModel
{
    class CommunicationCheckErrorViewModel
    {
        private CommunicatonCheckErrorWindow _errorWindow;
        private Item _item;
        private string _account;

        public CommunicationCheckErrorViewModel(Item item)
        {
            _item = item;
            _errorWindow = CommunicatonCheckErrorWindow.CheckErrorWindow;
            _errorWindow.DataContext = this;
            _errorWindow.Closed += new EventHandler(EventHandlerErrorWindowClosed);

            _errorWindow.Show();
            return;
        }

        /// <summary>
        /// Runs when the window closes: it calls ShowOff on the window and drops the reference, so
        /// this object no longer holds the window afterwards.
        /// </summary>
        private void EventHandlerErrorWindowClosed(object sender, EventArgs e)
        {
            _errorWindow.ShowOff();
            _errorWindow = null;

            return;
        }

        public string Title
        {
            get { return _item.Title; }
        }

        public string AccountTypeText
        {
            get { return (_item.AccountTypeText); }
        }

        public string Description
        {
            get { return _item.Description; }
        }

        public string AccountDescription
        {
            get { return (Localization.GetString("CommCheckError.AccountDescription")); }
        }

        public string AccountText
        {
            get { return (Localization.GetString("CommCheckError.AccountText")); }
        }

        public string CloseText
        {
            get { return (Localization.GetString("CommCheckError.CloseText")); }
        }

        public string Account
        {
            get { return _account; }
            private set { _account = value; }
        }
    }
}
