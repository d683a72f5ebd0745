using System;
using GUI.Enums;

namespace GUI.WPF.Registration
{
    /// <summary>The registration wizard's new result.</summary>
    public class DialogResultChangedArgs : EventArgs
    {
        public DialogResultChangedArgs(RegistrationResult regResult)
        {
            RegResult = regResult;
        }

        public RegistrationResult RegResult { get; private set; }
    }
}
