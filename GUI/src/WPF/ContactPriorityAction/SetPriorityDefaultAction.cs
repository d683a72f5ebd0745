/*
 * The order of the communication actions for the contacts of one group (the group's PriorityTypes
 * rows): Up and Down move the selected action, Default drops the group's own order for the default
 * one, OK saves the order shown.
 */
namespace GUI.WPF.ContactPriorityAction
{
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using DataStore;
    using Localization = Locale.Localization;

    public class SetPriorityDefaultAction : Window
    {
        private readonly long _categoryId;
        private readonly ObvoRiaEntities _dataContext;
        private readonly ListBox _list;
        private PriorityTypes _priorities;

        public SetPriorityDefaultAction(long categoryId)
        {
            _categoryId = categoryId;
            _dataContext = new ObvoRiaEntities(Constants.DefaultConnectionString);
            _priorities = new PriorityTypes(_dataContext, categoryId);

            Title = Localization.GetString("RContextMenuPriorityAction");
            SizeToContent = SizeToContent.WidthAndHeight;
            ResizeMode = ResizeMode.NoResize;
            WindowStartupLocation = WindowStartupLocation.CenterScreen;

            _list = new ListBox { DisplayMemberPath = "Name", ItemsSource = _priorities, MinWidth = 260, Height = 300, Margin = new Thickness(5) };

            var buttons = new StackPanel { Orientation = Orientation.Horizontal, HorizontalAlignment = HorizontalAlignment.Right };
            buttons.Children.Add(CreateButton("Up", (sender, e) => Move(-1)));
            buttons.Children.Add(CreateButton("Down", (sender, e) => Move(1)));
            buttons.Children.Add(CreateButton("Default", (sender, e) => SetDefault()));
            var ok = CreateButton(Localization.GetString("ButtonOK"), (sender, e) => Save());
            ok.IsDefault = true;
            buttons.Children.Add(ok);
            var cancel = CreateButton(Localization.GetString("ButtonCancel"), null);
            cancel.IsCancel = true;
            buttons.Children.Add(cancel);

            var panel = new StackPanel();
            panel.Children.Add(_list);
            panel.Children.Add(buttons);
            Content = panel;

            Closed += (sender, e) => _dataContext.Dispose();
        }

        private static Button CreateButton(string text, RoutedEventHandler click)
        {
            var button = new Button { Content = text, MinWidth = 60, Margin = new Thickness(5) };
            if (click != null)
            {
                button.Click += click;
            }
            return button;
        }

        private void Move(int step)
        {
            int from = _list.SelectedIndex;
            int to = from + step;
            if (from < 0 || to < 0 || to >= _priorities.Count)
            {
                return;
            }
            _priorities.Move(from, to);
            _list.SelectedIndex = to;
        }

        private void SetDefault()
        {
            _priorities.DeletePriority(_dataContext, _categoryId);
            _priorities = new PriorityTypes(_dataContext, _categoryId);
            _list.ItemsSource = _priorities;
        }

        private void Save()
        {
            _priorities.SaveCahnges(_dataContext, _categoryId);
            DialogResult = true;
        }
    }
}
