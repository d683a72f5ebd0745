using System;

namespace GUI.WPF.ContactHistory.Args
{
    public delegate void MyEventHandler(object sender, HistoryChangeRequest e);

    /// <summary>
    /// Asks the open history windows to read the history of a contact again.
    /// </summary>
    public class HistoryChangeRequest : EventArgs
    {
        public HistoryChangeRequest(long contactId)
        {
            ContactId = contactId;
        }

        public long ContactId { get; private set; }
    }
}
