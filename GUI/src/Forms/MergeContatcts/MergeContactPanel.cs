namespace GUI.Forms.MergeContatcts
{
    using System.Windows.Forms;

    /// <summary>
    /// One property the two merged contacts differ in: the name and a choice between the source and the destination value.
    /// </summary>
    public class MergeContactPanel : UserControl
    {
        private readonly MergeContactDifferentProperty _property;
        private readonly RadioButton _sourceValue;
        private readonly RadioButton _destinationValue;

        public MergeContactPanel(MergeContactDifferentProperty property)
        {
            _property = property;
            Height = 24;
            var layout = new TableLayoutPanel { ColumnCount = 3, RowCount = 1, Dock = DockStyle.Fill };
            _sourceValue = new RadioButton { Text = property.SourceContactValue, AutoEllipsis = true, Dock = DockStyle.Fill };
            _destinationValue = new RadioButton { Text = property.DestinationContactValue, AutoEllipsis = true, Dock = DockStyle.Fill, Checked = true };
            layout.Controls.Add(new Label { Text = Locale.Localization.GetString(property.PropertyName), AutoEllipsis = true, Dock = DockStyle.Fill }, 0, 0);
            layout.Controls.Add(_sourceValue, 1, 0);
            layout.Controls.Add(_destinationValue, 2, 0);
            Controls.Add(layout);
        }

        public string MergePropertyName
        {
            get { return _property.PropertyName; }
        }

        public string SelectedPropertyValue
        {
            get { return _sourceValue.Checked ? _property.SourceContactValue : _property.DestinationContactValue; }
        }
    }
}
