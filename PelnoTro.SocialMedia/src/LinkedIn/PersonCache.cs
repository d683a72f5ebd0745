/*
 * Turns a LinkedIn person XML element into a LinkedInUser. When the static dictionary already
 * holds an entry under the element's id, that entry is returned. Otherwise a new user is built
 * from the element's child fields.
 */
using ElleLia.SocialMedia.LinkedIn;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace PelnoTro.SocialMedia.LinkedIn
{
    public static class PersonCache
    {
        /// <summary>
        /// Static, so every caller shares the same entries.
        /// </summary>
        private static readonly Dictionary<string, LinkedInUser> _cache = new Dictionary<string, LinkedInUser>();

        public static LinkedInUser GetPerson(XElement person)
        {
            var id = (string)person.Element("id");
            if (_cache.ContainsKey(id))
            {
                LinkedInUser cachedPerson = _cache[id];
                return cachedPerson;
            }
            return CreateNewPerson(id, person);
        }

        /// <summary>
        /// Missing child elements leave the matching properties null. ProfileUrl is set only when a
        /// site-standard-profile-request element is present.
        /// </summary>
        private static LinkedInUser CreateNewPerson(string userId, XElement person)
        {
            var xUser = new LinkedInUser
            {
                Id = userId,
                FirstName = (string)person.Element("first-name"),
                LastName = (string)person.Element("last-name"),
                Headline = (string)person.Element("headline"),
                AvatarUrl = (string)person.Element("picture-url"),
            };
            var element = person.Descendants("site-standard-profile-request").FirstOrDefault();
            if (element != null)
            {
                xUser.ProfileUrl = (string)element.Element("url");
            }
            return xUser;
        }
    }
}
