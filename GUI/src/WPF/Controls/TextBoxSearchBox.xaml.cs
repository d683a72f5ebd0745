/*
 * Wraps a text box as a search field. Each edit updates the read-only HasText flag and the
 * bindable SearchingText property, then raises the Serach event with the new text. Setting
 * SearchingText from outside writes the value back into the box. A watermark label, captured when
 * it initializes, is hidden on focus and shown again on losing focus while the box is empty. The
 * control also exposes clearing, caret jumps on Home and End, focus requests and forwarding of the
 * inner box's TextChanged event.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace GUI.WPF.Controls
{
    public partial class TextBoxSearchBox : UserControl
    {
        /// <summary>
        /// Only this class holds this key, so only this class can set HasText; outside code reads
        /// it through HasTextProperty.
        /// </summary>
        private static readonly DependencyPropertyKey HasTextPropertyKey;

        public static readonly DependencyProperty HasTextProperty;

        public static readonly DependencyProperty SearchingTextProperty;

        /// <summary>
        /// Backing delegate for the Serach event; UITextSearch_TextChanged invokes it directly.
        /// </summary>
        private EventHandler<SearchTextArgs> _searchHandler;

        public bool HasText
        {
            get { return (bool)GetValue(HasTextProperty); }
            private set { SetValue(HasTextPropertyKey, value); }
        }

        public event EventHandler<SearchTextArgs> Serach
        {
            // Lock-free add: combine the handler with a snapshot of the field and publish the
            // result only if the field still holds that snapshot, retrying otherwise, so a
            // concurrent add or remove is not lost.
            add
            {
                EventHandler<SearchTextArgs> eventHandler = this._searchHandler;
                EventHandler<SearchTextArgs> eventHandler2;
                do
                {
                    eventHandler2 = eventHandler;
                    EventHandler<SearchTextArgs> value2 = (EventHandler<SearchTextArgs>)Delegate.Combine(eventHandler2, value);
                    eventHandler = System.Threading.Interlocked.CompareExchange<EventHandler<SearchTextArgs>>(ref this._searchHandler, value2, eventHandler2);
                }
                while (eventHandler != eventHandler2);
            }
            // Same compare-and-retry loop as add, but removing the handler from the snapshot.
            remove
            {
                EventHandler<SearchTextArgs> eventHandler = this._searchHandler;
                EventHandler<SearchTextArgs> eventHandler2;
                do
                {
                    eventHandler2 = eventHandler;
                    EventHandler<SearchTextArgs> value2 = (EventHandler<SearchTextArgs>)Delegate.Remove(eventHandler2, value);
                    eventHandler = System.Threading.Interlocked.CompareExchange<EventHandler<SearchTextArgs>>(ref this._searchHandler, value2, eventHandler2);
                }
                while (eventHandler != eventHandler2);
            }
        }

        public TextBoxSearchBox()
        {
            this.InitializeComponent();
            // Subscribed after InitializeComponent, because UITextSearch does not exist before it
            // runs.
            this.UITextSearch.TextChanged += UITextSearch_TextChanged;
        }

        public string SearchingText
        {
            get { return (string)GetValue(SearchingTextProperty); }
            set { SetValue(SearchingTextProperty, value); }
        }

        /// <summary>
        /// Registers both properties before any instance exists; HasTextProperty is taken from the
        /// read-only key, so writes require that key.
        /// </summary>
        static TextBoxSearchBox()
        {
            HasTextPropertyKey = DependencyProperty.RegisterReadOnly(
                "HasV0Ml6KQGNTpwhovAhNflZ7BtusinT",
                typeof(bool),
                typeof(TextBoxSearchBox),
                new PropertyMetadata());
            HasTextProperty = HasTextPropertyKey.DependencyProperty;
            SearchingTextProperty = DependencyProperty.Register(
                "SearcyKlGZLMA2hzmFLDeZjxPtBPsJedL1EU9",
                typeof(string),
                typeof(TextBoxSearchBox),
                new PropertyMetadata(UITextSearchChanged));
        }

        /// <summary>
        /// Pushes an outside change of SearchingText into the inner box, so a binding that sets
        /// "abc" makes the box show "abc".
        /// </summary>
        private static void UITextSearchChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var textBoxSearchBox = d as TextBoxSearchBox;
            var newValue = (string)e.NewValue;
            if (textBoxSearchBox != null)
            {
                textBoxSearchBox.UITextSearch.Text = newValue;
            }
        }

        private void UITextSearch_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Empty text gives false and "a" gives true; this runs on every edit, including
            // clearing.
            HasText = (UITextSearch.Text != string.Empty);
            SearchingText = UITextSearch.Text;
            // The delegate is null when nobody has subscribed to Serach, so it is checked before
            // the call.
            if ((_searchHandler != null))
            {
                _searchHandler(this, new SearchTextArgs(UITextSearch.Text));
            }
        }

        /// <summary>
        /// The getter reports whether the inner box has focus; setting false does nothing.
        /// </summary>
        public bool SetFocuseOn
        {
            get { return UITextSearch.IsFocused; }
            set
            {
                if (value == true) { UITextSearch.Focus(); }
            }
        }

        public event TextChangedEventHandler TextChanged
        {
            add { UITextSearch.TextChanged += value; }
            remove { UITextSearch.TextChanged -= value; }
        }

        /// <summary>
        /// Stays null until OnWaterMarkLabelInitialized runs, which is why the focus handlers check
        /// it.
        /// </summary>
        private Label _waterMarkLable;

        private void TextBox_GotFocus(object sender, RoutedEventArgs e)
        {
            if (_waterMarkLable != null)
            {
                _waterMarkLable.Visibility = Visibility.Hidden;
            }
        }

        private void TextBox_LostFocus(object sender, RoutedEventArgs e)
        {
            // Only an empty box brings the watermark back; any text keeps it hidden.
            if (UITextSearch.Text.Length == 0)
            {
                HasText = false;
                if (_waterMarkLable != null)
                {
                    _waterMarkLable.Visibility = Visibility.Visible;
                }
            }
        }

        private void ClearClick(object sender, MouseButtonEventArgs e)
        {
            // The assignment raises TextChanged, so HasText becomes false and Serach subscribers
            // receive empty text.
            UITextSearch.Text = string.Empty;
        }

        private void OnWaterMarkLabelInitialized(object sender, EventArgs e)
        {
            var label = sender as Label;
            if (label != null)
            {
                _waterMarkLable = label;
            }
        }

        /// <summary>
        /// Home puts the caret at 0 and End puts it at Text.Length, for example 5 for "hello".
        /// </summary>
        private void UITextSearch_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Home)
                UITextSearch.CaretIndex = 0;
            if (e.Key == Key.End)
                UITextSearch.CaretIndex = UITextSearch.Text.Length;
        }
    }
}
