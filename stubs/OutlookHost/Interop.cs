/*
 * Stand-in for Microsoft.Office.Interop.Outlook, Outlook's object model: only the item, window
 * and form-region objects the add-in and its host example touch.
 */
namespace Microsoft.Office.Interop.Outlook
{
    /// <summary>An Outlook item; MessageClass picks the form regions shown for it.</summary>
    public class MailItem
    {
        public string MessageClass { get; set; }

        public string Subject { get; set; }
    }

    /// <summary>The window of one open item.</summary>
    public class Inspector
    {
        public object CurrentItem { get; set; }
    }

    /// <summary>The main window.</summary>
    public class Explorer
    {
    }

    /// <summary>Outlook's side of a form region shown for an item.</summary>
    public class FormRegion
    {
        public FormRegion(Inspector inspector)
        {
            Inspector = inspector;
        }

        public Inspector Inspector { get; private set; }

        public object Item
        {
            get { return Inspector.CurrentItem; }
        }
    }
}
