/*
 * Event arguments that carry one TorbeLioManager instance as the profile, set once at
 * construction.
 */
using System;
using GarviDex;

namespace GUI.WPF.Settings.EventArgyments
{
    public class SyncProfileArgs : EventArgs
    {
        public TorbeLioManager Profile { get; private set; }
        public SyncProfileArgs(TorbeLioManager profile)
        {
            Profile = profile;
        }
    }
}
