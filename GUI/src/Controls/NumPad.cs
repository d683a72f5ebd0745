/*
 * Turns dial pad button presses into a string that is passed to OnButtonClick listeners, and
 * toggles the pad between full and collapsed height. Key Click handlers, and the digit keys'
 * DoubleClick handlers, go to NumButtonClick, which reports the button's Tag: a digit, "*", "#" or
 * "CLEAR". The top strip calls CollapseNumPad, which uses the static IsCollapsed flag. The owner
 * calls Localize to give the clear key German images.
 */
using System;
using System.Windows.Forms;

namespace GUI.Controls
{
    /// <summary>
    /// the number pad used in calls
    /// </summary>
    public partial class NumPad : UserControl
    {
        /// <summary>
        /// Height of the 10-pixel toggle strip, so only that strip stays visible.
        /// </summary>
        private const int Small = 10;
        /// <summary>
        /// Designer height: the clear key runs from 130 to 151.
        /// </summary>
        private const int Large = 151;

        /// <summary>
        /// This field is static, so every NumPad shares one state; false means expanded.
        /// </summary>
        public static bool IsCollapsed = false;

        public event OnNumPadButtonClick OnButtonClick;

        private void NumButtonClick(object sender, EventArgs e)
        {
            Control control = sender as Control;
            if (control != null)
            {
                string tag = control.Tag.ToString();

                if (OnButtonClick != null)
                    OnButtonClick(sender, tag);
            }
        }

        /// <summary>
        ///     Localize the Clear Transfer Number Button
        /// </summary>
        private void LocalizeClearButton()
        {
            if (Locale.Localization.IsGerman())
            {
                panel1.ClickedState = PelnoTro.Resources.ResourceMap.RN12ClickedDe;
                panel1.NormalState = PelnoTro.Resources.ResourceMap.RN12NormalDe;
                panel1.ActiveState = PelnoTro.Resources.ResourceMap.RN12ActiveDe;
            }
            else
            {
                panel1.ClickedState = PelnoTro.Resources.ResourceMap.RN12Clicked;
                panel1.NormalState = PelnoTro.Resources.ResourceMap.RN12Normal;
                panel1.ActiveState = PelnoTro.Resources.ResourceMap.RN12Active;
            }
        }

        public void Localize()
        {
            LocalizeClearButton();
        }

        /// <summary>
        /// A quick second press raises DoubleClick instead of Click, so it is forwarded to report
        /// the key again.
        /// </summary>
        private void NumButtonDoubleClick(object sender, EventArgs e)
        {
            NumButtonClick(sender, e);
        }
        public NumPad()
        {
            InitializeComponent();
        }

        private void PbtUpDownOnClick(object sender, EventArgs e)
        {
            CollapseNumPad();
        }

        public void CollapseNumPad()
        {
            if (IsCollapsed)
            {
                Height = Large;
                pbtUpDown.BackgroundImage = PelnoTro.Resources.ResourceMap.RUp;
                pbtUpDown.NormalState = PelnoTro.Resources.ResourceMap.RUp;
                pbtUpDown.ActiveState = PelnoTro.Resources.ResourceMap.RUpActive;
                pbtUpDown.ClickedState = PelnoTro.Resources.ResourceMap.RUpClicked;
            }
            else
            {
                Height = Small;
                pbtUpDown.BackgroundImage = PelnoTro.Resources.ResourceMap.RDown;
                pbtUpDown.NormalState = PelnoTro.Resources.ResourceMap.RDown;
                pbtUpDown.ActiveState = PelnoTro.Resources.ResourceMap.RDownActive;
                pbtUpDown.ClickedState = PelnoTro.Resources.ResourceMap.RDownClicked;
            }
            // Flipped last, after the branch above has read the old value: false shrinks the pad
            // to 10, true grows it to 151.
            IsCollapsed = !IsCollapsed;
        }
    }
}
