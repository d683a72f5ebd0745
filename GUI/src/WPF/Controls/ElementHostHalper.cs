using System.Windows;
using System.Windows.Interop;
using System.Windows.Media;

namespace GUI.WPF.Controls
{
    /// <summary>
    /// Finds the window that holds a WPF element: a WPF window, or the WinForms form when the element is hosted
    /// in an ElementHost.
    /// </summary>
    public static class ElementHostHalper
    {
        public static Window GetWpfWindow(DependencyObject element)
        {
            return Window.GetWindow(element);
        }

        public static System.Windows.Forms.Form GetWindowForm(Visual element)
        {
            var source = PresentationSource.FromVisual(element) as HwndSource;
            if (source == null)
            {
                return null;
            }
            System.Windows.Forms.Control host = System.Windows.Forms.Control.FromChildHandle(source.Handle);
            return host == null ? null : host.FindForm();
        }
    }
}
