/*
 * Builds a group record from one membership XML element by reading the id, name and membership
 * code from fixed child paths, after a one-time license check.
 */
using System;
using System.ComponentModel;
using System.Xml.Linq;

namespace PelnoTro.SocialMedia.LinkedIn
{
    [LicenseProvider(typeof(GtkLicenseProvider))]
    public class LinkedInGroup
    {
        string _id;
        string _name;
        string _state;

        static LinkedInGroup()
        {
            LicenseManager.Validate(typeof(LinkedInGroup));
        }

        /// <summary>
        /// The element must have group, group-name and membership-state children, or the chained
        /// Element call throws; a missing inner id, name or code yields null through the string
        /// cast instead.
        /// </summary>
        public LinkedInGroup(XElement element)
        {
            _id = String.Empty;
            _name = String.Empty;
            _state = String.Empty;

            // For a child <group><id>12</id></group>, Id becomes "12".
            _id = (string)element.Element("group").Element("id");
            _name = (string)element.Element("group-name").Element("name");
            _state = (string)element.Element("membership-state").Element("code");
        }

        public string Id
        {
            get
            {
                return _id;
            }

            set
            {
                _id = value;
            }
        }

        public string Name
        {
            get
            {
                return _name;
            }

            set
            {
                _name = value;
            }
        }

        public string MembershipState
        {
            get
            {
                return _state;
            }

            set
            {
                _state = value;
            }
        }
    }
}
