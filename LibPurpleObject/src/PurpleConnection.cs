using System;
using System.Runtime.InteropServices;

namespace LibPurpleObject
{
    public class PurpleConnection : PurpleObject
    {
        private readonly PurpleAccountImpl _purpleAccount;

        public PurpleConnection(IntPtr obj) : base(obj)
        {
            IntPtr account = ImportFunctions.purple_connection_get_account(obj);
            _purpleAccount = new PurpleAccountImpl(account);
        }

        public string DisplayName
        {
            get
            {
                var name = ImportFunctions.purple_connection_get_display_name(CurrentObject);
                return PtrToString(name);
            }
        }

        public PurpleAccountImpl PurpleAccount => _purpleAccount;
    }
}
