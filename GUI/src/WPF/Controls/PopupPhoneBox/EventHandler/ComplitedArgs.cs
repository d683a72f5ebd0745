/*
 * Pairs an entry string with a list of ContactView results and replaces a null list with an empty
 * one.
 */
using System;
using System.Collections.Generic;

namespace GUI.WPF.Controls.PopupPhoneBox.EventHandler
{
    public class ComplitedArgs
    {
        public ComplitedArgs(IList<ContactView> contacts, string entry)
        {
            Entry = entry;
            Result = contacts;
            // Result is never null afterwards, so callers can iterate it without checking.
            if (Result == null)
                Result = new List<ContactView>();
        }

        public IList<ContactView> Result { get; private set; }
        public string Entry { get; private set; }
    }

}
