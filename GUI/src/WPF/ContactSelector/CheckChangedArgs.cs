/*
 * Event data carrying one resolved contact to handlers. The contact is set only in the constructor
 * and is read-only afterwards.
 */
using System;
using DataStore.Operations.NameResolving;

namespace GUI.WPF.ContactSelector
{
    public class CheckChangedArgs : EventArgs
    {
        #region Properties(1) 

        public ResolvedContactInfo Contact { get; private set; }

        #endregion Properties 

        #region Contructors (1) 

        public CheckChangedArgs(ResolvedContactInfo contact)
        {
            this.Contact = contact;
        }

        #endregion Contructors 
    }
}
