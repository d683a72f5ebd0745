/*
 * Wraps a Skype buddy so that it can be listed as a contact item in contact search.
 */
using System;
using CommunicationProviders.Providers.Skype;
using PelnoTro.UI.Control.SearchContacts.Model;

namespace GUI {
    public class FoundItem : IContactItem {
        private SkypeBuddy _buddy;

        public FoundItem(SkypeBuddy buddy) {
            _buddy = buddy;
        }

        public byte[] Avatar {
            get { return _buddy.Avatar; }
        }

        /// <summary>
        /// Uses the alias when it is set and not empty, and falls back to the buddy's name
        /// otherwise.
        /// </summary>
        public string DisplayName {
            get {
                return !String.IsNullOrEmpty(_buddy.Alias) ? _buddy.Alias : _buddy.Name;
            }
        }

        public string Location {
            get { return _buddy.Location; }
        }

        public SkypeBuddy Buddy {
            get {
                return _buddy;
            }
        }
    }
}
