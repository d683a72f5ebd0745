/*
 * Extension that runs a delegate on a control's thread, through a blocking Invoke when called from
 * elsewhere.
 */
using System.Windows.Forms;

namespace GUI
{
    public static class InvokeHelper
    {
        public static void InvokeInGuiThread(this Control control, MethodInvoker invoker)
        {
            if (control.InvokeRequired)
            {
                control.Invoke(invoker);
                return;
            }

            invoker();
        }
    }
}
