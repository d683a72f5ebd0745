namespace GUI
{
    using System;
    using System.Windows.Forms;

    /// <summary>
    /// Runs actions on the GUI thread: the thread that first uses this class, which is the one that starts the main window.
    /// </summary>
    public static class WindowsInvoker
    {
        private static readonly Control RInvoker = CreateInvoker();

        private static Control CreateInvoker()
        {
            var invoker = new Control();
            var handle = invoker.Handle;
            return invoker;
        }

        public static bool IsDisposed
        {
            get { return RInvoker.IsDisposed; }
        }

        public static bool Disposing
        {
            get { return RInvoker.Disposing; }
        }

        public static bool InvokeRequired()
        {
            return RInvoker.InvokeRequired;
        }

        public static void Invoke(Action action)
        {
            RInvoker.Invoke(action);
        }

        public static object InvokeReturnObject(Func<object> function)
        {
            return RInvoker.Invoke(function);
        }

        public static void BeginInvoke(Action action)
        {
            RInvoker.BeginInvoke(action);
        }
    }
}
