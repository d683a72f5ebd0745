using System.Windows;
using System.ComponentModel;
using GUI.WPF.License.Command;
using GUI.WPF.ViewModel;
using Microsoft.Win32;
using SkyLock;
using LicenseManager = SkyLock.LicenseManager;
using TextBox = System.Windows.Controls.TextBox;
using System.Windows.Controls;

namespace GUI.WPF.License.ViewModel
{
}
