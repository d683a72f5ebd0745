using ElleLia.Enums;
using ElleLia.Providers;

namespace CommunicationProviders.MultiGroupChat
{
    /// <summary>A buddy in a group chat, with the one-to-one chat the group talks to him over.</summary>
    public class Participant
    {
        public Participant(string buddy, BuddyType type, string displayName)
        {
            RepBuddy = buddy;
            RepBuddyType = type;
            DisplayName = string.IsNullOrEmpty(displayName) ? buddy : displayName;
        }

        public string RepBuddy { get; private set; }

        public BuddyType RepBuddyType { get; private set; }

        public string DisplayName { get; private set; }

        public BaseChat BaseChat { get; internal set; }
    }
}
