namespace GUI.Forms.PhoneSelector
{
    using System;
    using System.Collections.Generic;
    using GUI.WPF.Controls.PopupPhoneBox;

    /// <summary>The phones the user picked in the phone selector.</summary>
    public class PhoneWindowEventArgs : EventArgs
    {
        public PhoneWindowEventArgs(List<PhoneBox> selectedPhones)
        {
            SelectedPhones = selectedPhones;
        }

        public List<PhoneBox> SelectedPhones { get; private set; }
    }
}
