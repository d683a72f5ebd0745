namespace GUI.Import
{
    using System.Windows.Forms;

    public delegate DialogResult MessageBoxDelegate(IWin32Window owner, string text, string caption, string signText, InvokeResult useSame, MessageBoxButtons buttons, MessageBoxIcon icon);
}
