namespace Tools.Base.GUI.Controls
{
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Windows.Forms.VisualStyles;
    using egkUGlTX0DmktRqHEE;

    /// <inheritdoc />
    [LicenseProvider(typeof(LicenseCtrlProvider))]
    public class DatagridViewCheckBoxHeaderCell : DataGridViewColumnHeaderCell
    {
        #region Fields

        private Point _checkBoxLocation;
        private Size _checkBoxSize;
        private bool _checked;
        private Point _cellLocation = new Point();
        private CheckBoxState _checkBoxState = CheckBoxState.UncheckedNormal;
        public event CheckBoxClickedHandler OnCheckBoxClicked;

        #endregion

        static DatagridViewCheckBoxHeaderCell()
        {
            LicenseManager.Validate(typeof(DatagridViewCheckBoxHeaderCell));
        }

        #region Properties

        #region Public properties

        public bool Checked
        {
            get
            {
                return _checked;
            }

            set
            {
                _checked = value;
                if (this.OnCheckBoxClicked != null)
                {
                    OnCheckBoxClicked(_checked);
                }

                this.DataGridView.InvalidateCell(this);
            }
        }
        #endregion


        #region Private properties
        #endregion

        #endregion

        #region Methods

        #region Public functionality

        #endregion


        #region Private functionality
        /// <inheritdoc />
        protected override void Paint(
            Graphics graphics,
            Rectangle clipBounds,
            Rectangle cellBounds,
            int rowIndex,
            DataGridViewElementStates dataGridViewElementState,
            object value,
            object formattedValue,
            string errorText,
            DataGridViewCellStyle cellStyle,
            DataGridViewAdvancedBorderStyle advancedBorderStyle,
            DataGridViewPaintParts paintParts)
        {
            base.Paint(
                graphics,
                clipBounds,
                cellBounds,
                rowIndex,
                dataGridViewElementState,
                value,
                formattedValue,
                errorText,
                cellStyle,
                advancedBorderStyle,
                paintParts);
            Point point = new Point();
            Size size = CheckBoxRenderer.GetGlyphSize(graphics, CheckBoxState.UncheckedNormal);
            point.X = cellBounds.Location.X + ((cellBounds.Width / 2) - (size.Width / 2));
            point.Y = cellBounds.Location.Y + ((cellBounds.Height / 2) - (size.Height / 2));
            _cellLocation = cellBounds.Location;
            _checkBoxLocation = point;
            _checkBoxSize = size;
            _checkBoxState = _checked
                ? CheckBoxState.CheckedNormal
                : CheckBoxState.UncheckedNormal;
            CheckBoxRenderer.DrawCheckBox(graphics, _checkBoxLocation, _checkBoxState);
        }

        /// <inheritdoc />
        protected override void OnMouseClick(DataGridViewCellMouseEventArgs e)
        {
            Point point = new Point(e.X + _cellLocation.X, e.Y + _cellLocation.Y);
            if (point.X >= _checkBoxLocation.X && point.X <= _checkBoxLocation.X + _checkBoxSize.Width
                && point.Y >= _checkBoxLocation.Y
                && point.Y <= _checkBoxLocation.Y + _checkBoxSize.Height)
            {
                _checked = !_checked;
                if (this.OnCheckBoxClicked != null)
                {
                    OnCheckBoxClicked(_checked);
                }

                this.DataGridView.InvalidateCell(this);
            }

            base.OnMouseClick(e);
        }
        #endregion

        #endregion
    }
}
