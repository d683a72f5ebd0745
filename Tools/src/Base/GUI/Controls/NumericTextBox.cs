namespace Tools.Base.GUI.Controls
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;

    using egkUGlTX0DmktRqHEE;

    /// <inheritdoc />
    [LicenseProvider(typeof(LicenseCtrlProvider))]
    public class NumericTextBox : TextBox
    {
        private const string RZero = "0";

        #region Private fields

        private int _maximum;
        private int _minimum;
        #endregion

        #region Constructors

        static NumericTextBox()
        {
            LicenseManager.Validate(typeof(NumericTextBox));
        }

        public NumericTextBox()
        {
            this._maximum = int.MaxValue;
            this._minimum = int.MinValue;
            this.Text = "0";
            this.KeyPress += this.NumericTextBox_KeyPress;
            this.LostFocus += this.NumericTextBox_LostFocus;
            this.TextChanged += this.NumericTextBox_TextChanged;
        }
        #endregion

        #region Event handling

        public void NumericTextBox_TextChanged(object sender, EventArgs e)
        {
            int num;
            if (int.TryParse(this.Text, out num))
            {
                if (num > this._maximum)
                {
                    this.Text = this._maximum.ToString();
                }
                else if (num < this._minimum && !this.Focused)
                {
                    this.Text = this._minimum.ToString();
                }
            }
            else
            {
                this.Text = RZero;
            }
        }

        private void NumericTextBox_LostFocus(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(this.Text))
            {
                this.Text = RZero;
                return;
            }

            int num;
            this.Text = int.TryParse(this.Text, out num) ? Math.Max(num, this._minimum).ToString() : RZero;
        }

        private void NumericTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar != 8)
            {
                e.Handled = !char.IsDigit(e.KeyChar);
            }
        }
        #endregion

        #region Public functionality

        public int Maximum
        {
            get
            {
                return this._maximum;
            }

            set
            {
                int backup = this._maximum;
                this._maximum = value;
                if (!this.CheckValidInterval())
                {
                    this._maximum = backup;
                    throw new InvalidOperationException("Maximum is lowest than Minimum");
                }
            }
        }

        public int Minimum
        {
            get
            {
                return this._minimum;
            }

            set
            {
                int backup = this._minimum;
                this._minimum = value;
                if (!this.CheckValidInterval())
                {
                    this._minimum = backup;
                    throw new InvalidOperationException("Minimum is higher than Maximum");
                }
            }
        }

        #endregion

        #region Private functionality

        private bool CheckValidInterval()
        {
            return this._minimum < this._maximum;
        }
        #endregion
    }
}
