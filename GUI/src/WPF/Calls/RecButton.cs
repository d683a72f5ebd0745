/*
 * Extends Button with a bool IsAnimate dependency property and turns each change of it into one of
 * two bubbling routed events. Event-based XAML, such as EventTriggers, can then react to a state
 * that is set by binding.
 */
using NLog;
using System.Windows;
using System.Windows.Controls;

namespace GUI.WPF.Calls
{
    public class RecButton : Button
    {
        static readonly Logger RLogger = LogManager.GetCurrentClassLogger();

        #region RoutedEvents

        /// <summary>
        /// Bubble routing lets handlers on the button or on any ancestor catch these events.
        /// AnimationEvent fires when IsAnimate becomes true, and StopAnimationEvent fires when it
        /// becomes false.
        /// </summary>
        public static readonly RoutedEvent AnimationEvent = EventManager.RegisterRoutedEvent("AnimationEvent", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(RecButton));
        public static readonly RoutedEvent StopAnimationEvent = EventManager.RegisterRoutedEvent("StopAnimationEvent", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(RecButton));

        #endregion

        /// <summary>
        /// The default is false and the callback runs only when the value actually changes, so
        /// setting false on a fresh button raises nothing, while setting true raises
        /// AnimationEvent.
        /// </summary>
        public static readonly DependencyProperty IsAnimateProperty =
            DependencyProperty.Register("IsAnimate", typeof(bool), typeof(RecButton), new FrameworkPropertyMetadata(false, IsAnimateChanged));

        public bool IsAnimate
        {
            get { return (bool)GetValue(IsAnimateProperty); }
            set { SetValue(IsAnimateProperty, value); }
        }

        /// <summary>
        /// Both events are raised on the button itself, with the button as their source.
        /// </summary>
        private static void IsAnimateChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            bool isAnimate = (bool)e.NewValue;
            RecButton recButton = (RecButton)d;

            if (isAnimate)
                recButton.RaiseEvent(new RoutedEventArgs(AnimationEvent, recButton));
            else
                recButton.RaiseEvent(new RoutedEventArgs(StopAnimationEvent, recButton));
        }
    }
}
