using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace PelnoTro.UI.Control.TimeLine
{
    public class ActionItem : Image
    {
        public static readonly DependencyProperty StateProperty = DependencyProperty.Register("State",
            typeof (ActionItemState),
            typeof (ActionItem),
            new FrameworkPropertyMetadata(ActionItemState.None, OnStatePropertyChanged));

        public static readonly DependencyProperty CommandProperty =
            DependencyProperty.Register(
                "Command",
                typeof (ICommand), typeof (ActionItem), new FrameworkPropertyMetadata(
                    (object) null, OnCommandPropertyChanged));

        public static readonly DependencyProperty CommandParameterProperty =
            DependencyProperty.RegisterAttached("CommandParameter", typeof (object), typeof (ActionItem));

        public ActionItem()
        {
            PreviewMouseLeftButtonDown += ActionItem_PreviewMouseLeftButtonDown;
        }

        private void ActionItem_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (Command != null)
            {
                Command.Execute(CommandParameter);
                e.Handled = false;
            }
        }

        private static object StateValidate(DependencyObject d, object baseValue)
        {
            return baseValue;
        }

        private static void OnStatePropertyChanged(DependencyObject source, DependencyPropertyChangedEventArgs e)
        {
            var action = source as ActionItem;
            action.State = (ActionItemState) e.NewValue;
        }

        private static void OnCommandPropertyChanged(DependencyObject source, DependencyPropertyChangedEventArgs e)
        {
            var action = source as ActionItem;
            action.Command = (ICommand) e.NewValue;
            if (action.Command != null)
            {
                action.SetValue(IsEnabledProperty, action.Command.CanExecute(action.CommandParameter));
            }
        }

        public object CommandParameter
        {
            get { return GetValue(CommandParameterProperty); }
            set { SetValue(CommandParameterProperty, value); }
        }

        public ActionItemState State
        {
            get { return (ActionItemState) GetValue(StateProperty); }
            set { SetValue(StateProperty, value); }
        }

        public ICommand Command
        {
            get { return (ICommand) GetValue(CommandProperty); }
            set { SetValue(CommandProperty, value); }
        }
    }
}
