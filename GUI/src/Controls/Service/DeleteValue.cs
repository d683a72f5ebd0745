/*
 * Holds a display name that is set once at construction; the private setter keeps it from changing
 * afterward.
 */
using System;
using System.ComponentModel;

namespace GUI.Controls.Service
{
    public class DeleteValue
    {        
        string _displayName;        
        public DeleteValue(string displayName)
        {
            // Null is rejected here, but an empty string is accepted.
            if (displayName == null) { throw new NullReferenceException("30006"); }

            DisplayName = displayName;
        }       
        public string DisplayName
        {
            get { return _displayName; }
            private set { _displayName = value; }
        }
    }
}
