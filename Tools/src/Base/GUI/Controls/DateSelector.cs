namespace Tools.Base.GUI.Controls
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    using egkUGlTX0DmktRqHEE;

    /// <inheritdoc />
    [LicenseProvider(typeof(LicenseCtrlProvider))]
    public partial class DateSelector : UserControl
    {
        #region Private fields

        private const int RStartYear = 1900;
        private const int RMonthCount = 12;
        private const int RDayMax = 31;
        private int _daysInCurrentMonth;
        private const string REmptyDateItem = " ";
        private int _emptySelectedIndex;
        private readonly bool _allowEmptyDate;

        #endregion

        #region Public properties

        public bool AllowFutureDate { get; set; }
        public Color BackgroundColor
        {
            get
            {
                return this.uiTopPanel.BackColor;
            }

            set
            {
                this.uiTopPanel.BackColor = value;
            }
        }

        public DateTime? SelectedDate
        {
            get
            {
                return this.GetSelectedDate();
            }

            set
            {
                this.SetSelectedDate(value);
            }
        }


        #endregion

        #region Public functionality

        static DateSelector()
        {
            LicenseManager.Validate(typeof(DateSelector));
        }

        public DateSelector(bool allowEmptyDate = true)
        {
            this.InitializeComponent();
            this._allowEmptyDate = allowEmptyDate;
            this.SetEmptySelectedIndex();

            this.LoadComboBoxes();

            this.uiCbMonth.SelectedIndexChanged += this.uiCbMonth_SelectedIndexChanged;
            this.uiCbYear.SelectedIndexChanged += this.uiCbYear_SelectedIndexChanged;
        }

        #endregion

        #region Private functionality

        private void SetEmptySelectedIndex()
        {
            this._emptySelectedIndex = this._allowEmptyDate ? 0 : -1;
        }

        private void LoadComboBoxes()
        {
            this.SetUpYearBox();
            this.SetUpMonthBox();
            this.SetUpDayBox();
        }

        private void SetUpDayBox()
        {
            this.uiCbDay.DataSource = this.GenerateComboNumbers(RDayMax);
            this._daysInCurrentMonth = RDayMax;
            this.uiCbDay.SelectedIndex = this._allowEmptyDate ? 0 : -1;
        }

        private void SetUpMonthBox()
        {
            this.uiCbMonth.DataSource = this.GenerateComboNumbers(RMonthCount);
            this.uiCbMonth.SelectedIndex = this._allowEmptyDate ? 0 : -1;
        }

        private void SetUpYearBox()
        {
            this.GenerateYearNumbers();
            this.uiCbYear.SelectedIndex = this._allowEmptyDate ? 0 : -1;
        }

        private void AdjustDaysNumber()
        {
            if (this.DateNotValid(false))
            {
                return;
            }

            var past = this.uiCbDay.SelectedIndex;
            var numberOfDays = DateTime.DaysInMonth(this.GetIntegerYear(), this.GetIntegerMonth());
            this._daysInCurrentMonth = numberOfDays;
            this.uiCbDay.DataSource = this.GenerateComboNumbers(this._daysInCurrentMonth);

            if (past >= this._daysInCurrentMonth)
            {
                past = this._allowEmptyDate ? this._daysInCurrentMonth : this._daysInCurrentMonth - 1;
            }

            this.uiCbDay.SelectedIndex = past;
        }

        private void CheckFutureDateSelection()
        {
            if (!this.AllowFutureDate)
            {
                if (this.SelectedDate != null)
                {
                    if (this.SelectedDate.Value > DateTime.Now)
                    {
                        this.SelectedDate = DateTime.Now;
                    }
                }
            }
        }

        private List<string> GenerateComboNumbers(int numberOfDays)
        {
            var items = new List<string>();
            for (int i = 1; i <= numberOfDays; i++)
            {
                items.Add(string.Format("{0:00}", i));
            }

            if (this._allowEmptyDate)
            {
                items.Insert(0, REmptyDateItem);
            }

            return items;
        }

        private void GenerateYearNumbers()
        {
            int thisYear = DateTime.Now.Year;
            for (int i = thisYear; i >= RStartYear; i--)
            {
                this.uiCbYear.Items.Add(Convert.ToString(i));
            }

            if (this._allowEmptyDate)
            {
                this.uiCbYear.Items.Insert(0, REmptyDateItem);
            }
        }

        private void SetSelectedDate(DateTime? selectedDate)
        {
            if (selectedDate.HasValue)
            {
                var decrement = this._allowEmptyDate ? 0 : 1;
                for (int year = Convert.ToInt32(this.uiCbYear.Items[1 - decrement]) + 1; this.AllowFutureDate && year <= selectedDate.Value.Year; year++)
                {
                    this.uiCbYear.Items.Insert(1 - decrement, Convert.ToString(year));
                }

                this.uiCbYear.SelectedItem = Convert.ToString(selectedDate.Value.Year);
                this.uiCbMonth.SelectedIndex = selectedDate.Value.Month - decrement;
                this.uiCbDay.SelectedIndex = selectedDate.Value.Day - decrement;
            }
            else
            {
                this.uiCbYear.SelectedIndex = this._emptySelectedIndex;
                this.uiCbMonth.SelectedIndex = this._emptySelectedIndex;
                this.uiCbDay.SelectedIndex = this._emptySelectedIndex;
            }
        }

        private DateTime? GetSelectedDate()
        {
            if (this.DateNotValid())
                return null;
            return new DateTime(this.GetIntegerYear(), this.GetIntegerMonth(), this.GetIntegerDay());
        }

        private bool DateNotValid(bool checkSelectedDay = true)
        {
            bool result = (this.uiCbYear.SelectedIndex == this._emptySelectedIndex
                           || this.uiCbMonth.SelectedIndex == this._emptySelectedIndex);

            if (checkSelectedDay)
            {
                result = result || this.uiCbDay.SelectedIndex == this._emptySelectedIndex;
            }

            return result;
        }

        private int GetIntegerYear()
        {
            return Convert.ToInt32(this.uiCbYear.SelectedItem);
        }

        private int GetIntegerMonth()
        {
            return Convert.ToInt32(this.uiCbMonth.SelectedItem);
        }

        private int GetIntegerDay()
        {
            return Convert.ToInt32(this.uiCbDay.SelectedItem);
        }
        #endregion

        #region Event handling

        private void uiCbDay_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.CheckFutureDateSelection();
        }

        private void uiCbMonth_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.AdjustDaysNumber();
            this.CheckFutureDateSelection();

        }

        private void uiCbYear_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.AdjustDaysNumber();
            this.CheckFutureDateSelection();
        }

        #endregion
    }
}
