using GarviDex;

namespace GUI.Synchronization.EventArgs
{
    /// <summary>
    /// The profile the service holds, newer than the local one.
    /// </summary>
    public class ProfileArgs : System.EventArgs
    {
        public ProfileArgs(TorbeLioManager profile)
        {
            Profile = profile;
        }

        public TorbeLioManager Profile { get; private set; }
    }

    public class ProfileErrorArgs : System.EventArgs
    {
        public ProfileErrorArgs(string error)
        {
            Error = error;
        }

        public string Error { get; private set; }
    }
}
