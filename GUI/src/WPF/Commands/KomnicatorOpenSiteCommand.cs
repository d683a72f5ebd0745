/*
 * A command that is always enabled and opens a fixed web address with Process.Start; it never
 * raises CanExecuteChanged, since its availability never varies.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Input;


namespace GUI.WPF.Commands
{
    [LicenseProvider(typeof(licence))]
    public class KomnicatorOpenSiteCommand : ICommand
    {
        private const string RKomnicatorSiteUrl = "http://www.product-site.example";

        public bool CanExecute(object parameter)
        {
            return true;
        }

        public event EventHandler CanExecuteChanged = delegate { };

        public void Execute(object parameter)
        {
            Process.Start(RKomnicatorSiteUrl);
        }
    }
}
