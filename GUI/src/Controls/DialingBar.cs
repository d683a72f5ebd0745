/*
 * Wraps a dial text box between answer and hang-up buttons and lets callers edit its text as if it
 * were typed: insert at the caret, delete like Backspace, clear, and read the trimmed address. The
 * editing methods save the caret position before assigning Text and set it again afterwards. The
 * watermark comes from localization and is reapplied by LoadTextBounds.
 */
namespace GUI.Controls
{
    using System;
    using System.Windows.Forms;
    using Locale;

    public partial class DialingBar : UserControl
    {
        public DialingBar()
        {
            InitializeComponent();
            SetComponentText();
            tbDialNumber.ShowIconOnEditing = true;
        }

        public void LoadTextBounds()
        {
            SetComponentText();
        }

        public void ClearDialString()
        {
            tbDialNumber.Clear();
        }

        /// <summary>
        /// Replaces any selection with text and leaves the caret after it. For example, "123" with
        /// the caret at 1 and text "9" becomes "1923" with the caret at 2.
        /// </summary>
        public void AddToDialString(string text)
        {
            int selectionStart = tbDialNumber.SelectionStart;
            if (tbDialNumber.SelectionLength > 0)
            {
                tbDialNumber.Text = tbDialNumber.Text.Remove(selectionStart, tbDialNumber.SelectionLength);
            }
            tbDialNumber.Text = tbDialNumber.Text.Insert(selectionStart, text);
            tbDialNumber.SelectionStart = selectionStart += text.Length;
        }

        public void DeleteChar()
        {
            if (tbDialNumber.Text.Length == 0)
            {
                return;
            }
            
            int selectionStart = tbDialNumber.SelectionStart;
            if (tbDialNumber.SelectionLength > 0)
            {
                // With a selection, only the selected span is removed, and the caret stays where
                // the selection began.
                tbDialNumber.Text = tbDialNumber.Text.Remove(selectionStart, tbDialNumber.SelectionLength);

                if (selectionStart <= tbDialNumber.Text.Length && selectionStart > -1 )
                {
                    tbDialNumber.SelectionStart = selectionStart;
                }
            }
            else
            {
                // With no selection, removes the character left of the caret. For example, "123"
                // with the caret at 2 becomes "13" with the caret at 1. At position 0 nothing
                // changes.
                if (selectionStart > 0)
                {
                    tbDialNumber.Text = tbDialNumber.Text.Remove(selectionStart - 1, 1);

                    if (--selectionStart <= tbDialNumber.Text.Length)
                    {
                        tbDialNumber.SelectionStart = selectionStart;
                    }
                }
            }
        }

        public string GetDialAddress()
        {
            return tbDialNumber.Text.Trim();
        }

        public bool CheckFocusDialingBar()
        {
            return tbDialNumber.Focused;
        }

        private void TbDialNumberOnKeyPress(object sender, KeyPressEventArgs e)
        {
            // Marks every key press raised on this control itself as handled.
            e.Handled = true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void SetComponentText()
        {
            tbDialNumber.WaterMarkText = Localization.GetString("LogStringServer");
            tbDialNumber.Refresh();
        }
    }
}
