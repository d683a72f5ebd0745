using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;

namespace GUI.WPF.Controls.PopupPhones
{
    /// <summary>
    /// The popup under the main window's search box: lists the contacts MainViewModel found.
    /// </summary>
    public class PopupPhones : Popup
    {
        public PopupPhones()
        {
            StaysOpen = false;
            var list = new ListBox { DisplayMemberPath = "DisplayName" };
            list.SetBinding(ItemsControl.ItemsSourceProperty, new Binding("FoundContactsItems"));
            Child = list;
            SetBinding(IsOpenProperty, new Binding("IsSearchPopupOpen") { Mode = BindingMode.TwoWay });
        }
    }
}
