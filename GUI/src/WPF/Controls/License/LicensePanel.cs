/*
 * A WPF content control that exposes one bindable licence-type value, so templates and bindings
 * can show the panel for a given licence mode.
 */
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows;
using System.Windows.Controls;
using SkyLock;

namespace GUI.WPF.Controls.License
{
	/// <summary>
	/// Панель загрузки лицензии
	/// </summary>
	public class LicensePanel : ContentControl
	{
		public static DependencyProperty LicenseTypeProperty;

		public LicenseType LicenseType
		{
			get => (LicenseType) GetValue(LicenseTypeProperty);
			set => SetValue(LicenseTypeProperty, value);
		}

		public LicensePanel()
		{
		}

		static LicensePanel()
		{
			// Registered once per type, with FreeMode as the default whenever nothing sets or
			// binds the value.
			LicenseTypeProperty = DependencyProperty.Register(
				nameof(LicenseType), typeof(LicenseType),
				typeof(LicensePanel), 
				new PropertyMetadata(LicenseType.FreeMode));
		}
	}
}
