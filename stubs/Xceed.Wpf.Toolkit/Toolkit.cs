// Stand-in for the Extended WPF Toolkit (Xceed.Wpf.Toolkit), which no registry here serves:
// only the two controls the settings views use (IntegerUpDown, ColorPicker), with the members their code calls.
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using System.Windows.Media;

[assembly: XmlnsDefinition("http://schemas.xceed.com/wpf/xaml/toolkit", "Xceed.Wpf.Toolkit")]

namespace Xceed.Wpf.Toolkit
{
    /// <summary>A text box that holds a whole number between Minimum and Maximum.</summary>
    public class IntegerUpDown : TextBox
    {
        public int Minimum { get; set; } = int.MinValue;
        public int Maximum { get; set; } = int.MaxValue;

        public int? Value
        {
            get
            {
                int value;
                if (!int.TryParse(Text, out value)) return null;
                return value < Minimum ? Minimum : value > Maximum ? Maximum : value;
            }
            set { Text = value.HasValue ? value.Value.ToString() : string.Empty; }
        }
    }

    /// <summary>Picks a colour; the colour is typed as a name or #ARGB text.</summary>
    public class ColorPicker : ComboBox
    {
        public static readonly RoutedEvent SelectedColorChangedEvent = EventManager.RegisterRoutedEvent(
            "SelectedColorChanged", RoutingStrategy.Bubble, typeof(RoutedPropertyChangedEventHandler<Color>), typeof(ColorPicker));

        private Color _selectedColor = Colors.Black;

        public ColorPicker()
        {
            IsEditable = true;
            foreach (var property in typeof(Colors).GetProperties())
                Items.Add(property.Name);
            SelectionChanged += (s, e) => SetFromText(SelectedItem as string);
            LostFocus += (s, e) => SetFromText(Text);
        }

        public event RoutedPropertyChangedEventHandler<Color> SelectedColorChanged
        {
            add { AddHandler(SelectedColorChangedEvent, value); }
            remove { RemoveHandler(SelectedColorChangedEvent, value); }
        }

        public Color SelectedColor
        {
            get { return _selectedColor; }
            set
            {
                var old = _selectedColor;
                _selectedColor = value;
                Text = value.ToString();
                if (old != value)
                    RaiseEvent(new RoutedPropertyChangedEventArgs<Color>(old, value, SelectedColorChangedEvent));
            }
        }

        private void SetFromText(string text)
        {
            try
            {
                if (!string.IsNullOrEmpty(text))
                    SelectedColor = (Color)ColorConverter.ConvertFromString(text);
            }
            catch (System.FormatException)
            {
            }
        }
    }
}
