using System;
using System.Runtime.InteropServices;

namespace LibPurpleObject
{
    public class PurpleBuddy
    {
        private readonly PurpleAccountImpl _Raccount;
        private readonly string _Rname;
        private readonly string _Ralias;
        private readonly string _RgroupName;
        private readonly PurpleStatusPrimitive _Rpresence;
        private readonly PurpleBuddyIcon _Ricon;
        private readonly BuddySubscriptionType _Rsubscription;


        public PurpleBuddy(PurpleBuddyImp obj)
        {
            _Rname = string.Empty;
            _Ralias = string.Empty;
            _RgroupName = string.Empty;

            _Raccount = obj.Account;
            _Rname = obj.Name;
            _Ralias = obj.Alias;
            _Rpresence = obj.GetPresence();
            _Ricon = obj.BuddyIcon;
            _Rsubscription = obj.Subscription;
            _RgroupName = obj.GetGroup();
        }

        public string Name => _Rname;

        public string Alias => _Ralias;

        public PurpleAccountImpl Account => _Raccount;

        public PurpleStatusPrimitive GetPresence => _Rpresence;

        public PurpleBuddyIcon BuddyIcon => _Ricon;

        public BuddySubscriptionType Subscription => _Rsubscription;

        public string Group => _RgroupName;

        public IntPtr Handle()
        {
            IntPtr buddy = ImportFunctions.purple_find_buddy(_Raccount.CurrentObject, Marshal.StringToHGlobalAnsi(_Rname));

            if (ImportFunctions.IsBuddyNull(buddy))
            {
                buddy = IntPtr.Zero;
            }

            return buddy;
        }
    }
}
