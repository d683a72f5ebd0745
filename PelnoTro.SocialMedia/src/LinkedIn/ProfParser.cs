/*
 * Reads a LinkedIn profile-update XML element and fills a LinkedInProfileUpdate with the kind of
 * update and the names it lists. The constructor works out the kind once, and InitContent then
 * picks the skill list or the language list to match it.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using ElleLia.SocialMedia.LinkedIn;

namespace PelnoTro.SocialMedia.LinkedIn
{
    public class ProfParser
    {
        private readonly XElement _xml;

        private readonly string _updateName;

        public ProfParser(XElement xml)
        {
            _xml = xml;
            _updateName = GetNameUpdate();
        }

        public void InitContent(LinkedInProfileUpdate post)
        {
            if(null == post)
            {
                return;
            }

            post.UpdateName = _updateName;
            post.UpdatetedItems = GetUpdateItems();
        }

        /// <summary>
        /// Any update-type element marks a skills update and is checked first. Otherwise any id
        /// element marks a languages update, and an element with neither gives an empty name.
        /// </summary>
        private string GetNameUpdate()
        {
            string nException = string.Empty;

            var names = _xml.Descendants("update-type").ToArray();
            if(names.Any())
            {
                return "ProfileSkillsUpdate";
            }

            names = _xml.Descendants("id").ToArray();

            if (names.Any())
            {
                return "ProfileLanguagesUpdate";
            }

            return nException;
        }

        /// <summary>
        /// When the name is empty because the element was not recognised, this returns null, so
        /// UpdatetedItems is set to null.
        /// </summary>
        private IEnumerable<string> GetUpdateItems()
        {
            if(_updateName.Equals("ProfileSkillsUpdate"))
            {
                return GetSkillItems();
            }
            if (_updateName.Equals("ProfileLanguagesUpdate"))
            {
                return GetLanguageItems();
            }
            return null;
        }

        private IEnumerable<string> GetSkillItems()
        {
            // Two name children under a skills element give their two text values in document
            // order. Name elements nested any deeper are not included.
            return _xml.Descendants("skills").SelectMany(skill => skill.Elements("name")).Select(element => element.Value).ToArray();
        }

        private IEnumerable<string> GetLanguageItems()
        {
            return _xml.Descendants("languages").SelectMany(skill => skill.Elements("name")).Select(element => element.Value).ToArray();
        }
    }
}
