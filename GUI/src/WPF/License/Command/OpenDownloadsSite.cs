/*
 * Passes a fixed string to Process.Start each time it is executed. The command is always enabled.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Reflection;
using System.Windows;
using System.Windows.Input;
using GUI.WPF.License.ViewModel;
using GUI.WPF.StaticTools;
using SkyLock;
using ElleLia.Common;
using LicenseManager = SkyLock.LicenseManager;
using Locale;
using NLog;

namespace GUI.WPF.License.Command
{
    [Obfuscation(Exclude = true)]
    public class OpenDownloadsSite : ICommand
    {
        /// <summary>
        /// Passed unchanged to Process.Start, which leaves it to the shell to resolve.
        /// </summary>
        private static string RKomnicatorSiteDownloadUrl = "DownloadingSite";

        public bool CanExecute(object parameter)
        {
            return true;
        }

        public event EventHandler CanExecuteChanged = delegate { };

        public void Execute(object parameter)
        {
            Process.Start(RKomnicatorSiteDownloadUrl);
        }

        
    }
}
