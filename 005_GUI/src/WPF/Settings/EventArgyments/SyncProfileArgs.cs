using System;
using GarviDex;

namespace GUI.WPF.Settings.EventArgyments
{
    public class SyncProfileArgs : EventArgs
    {
        public SKyComProfileManager Profile { get; private set; }
        public SyncProfileArgs(SKyComProfileManager profile)
        {
            Profile = profile;
        }
    }
}
