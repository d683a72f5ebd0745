using System;
using System.Collections.Generic;

namespace GUI.WPF.Controls.PhoneDataStorage.Args
{
    public class FoundContactsArgs : EventArgs
    {
        public FoundContactsArgs(IList<PhoneContacsGroup> result, string entry)
        {
            Result = result ?? new List<PhoneContacsGroup>();
            Entry = entry;
        }

        public IList<PhoneContacsGroup> Result { get; private set; }

        public string Entry { get; private set; }
    }
}
