/*
 * Opens the command parameter as a URI through Process.Start; a null parameter does nothing.
 */
using System;
using System.Diagnostics;
using System.Reflection;
using System.Windows.Input;

namespace GUI.WPF.Settings.Commands
{
    [Obfuscation(Exclude = true)]
    public class NavigateBrowserCommand : ICommand
    {
        public bool CanExecute(object parameter)
        {
            return true;
        }

        public event EventHandler CanExecuteChanged = delegate { };

        public void Execute(object parameter)
        {
            if (parameter != null)
            {
                // The Uri constructor throws UriFormatException for text that is not an absolute
                // URI, so only parsable addresses reach Process.Start.
                Uri uri = new Uri(parameter.ToString());
                if (uri != null)
                {
                    Process.Start(uri.ToString());
                }
            }
        }

    }
}
