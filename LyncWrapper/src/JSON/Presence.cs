/*
 * Presence data for a contact or user: raw rel, activity and availability strings plus links. The
 * typed Availability property parses the raw availability text into the enum each time it is read.
 */
using System;

namespace LyncWrapper.JSON
{
    public class Presence
    {
        public Presence()
        {
            _links = new PresenceLinks();
        }

        public string rel { get; private set; }
        public string activity { get; private set; }
        public string availability { get; protected set; }
        public Enums.Availability Availability
        {
            get
            {
                Enums.Availability result;
                // Parsing is case-sensitive; null, empty or unmatched text yields
                // Availability.None instead of throwing.
                if (Enum.TryParse<Enums.Availability>(availability, out result))
                    return result;

                return Enums.Availability.None;
            }
        }

        public PresenceLinks _links { get; private set; }
    }

    public class PresenceLinks
    {
        public PresenceLinks()
        {
            href = new HREF();
        }
        public HREF href { get; private set; }
    }
}
