using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using GUI.WPF.ViewModel;

namespace GUI.WPF.Controls.MainMenu
{
    /// <summary>
    /// The main window's menu: shows MainViewModel's menu items, their icons, sub-items and commands.
    /// </summary>
    public class KomnicatorMenu : Menu
    {
        public KomnicatorMenu()
        {
            var style = new Style(typeof(MenuItem));
            style.Setters.Add(new Setter(HeaderedItemsControl.HeaderProperty, new Binding("Text")));
            style.Setters.Add(new Setter(MenuItem.IconProperty, new Binding("Icon")));
            style.Setters.Add(new Setter(MenuItem.CommandProperty, new Binding("Commnad")));
            style.Setters.Add(new Setter(ItemsControl.ItemsSourceProperty, new Binding("Items")));
            var separator = new DataTrigger { Binding = new Binding("IsSeparator"), Value = true };
            separator.Setters.Add(new Setter(UIElement.IsEnabledProperty, false));
            separator.Setters.Add(new Setter(HeaderedItemsControl.HeaderProperty, string.Empty));
            separator.Setters.Add(new Setter(FrameworkElement.HeightProperty, 4.0));
            style.Triggers.Add(separator);
            Resources[typeof(MenuItem)] = style;
            ItemsSource = MainViewModel.Instance.MenuItems;
        }
    }
}
