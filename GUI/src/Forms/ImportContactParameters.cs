/*
 * Holds a category name and the contacts to import into it. Both are set once by the constructor
 * and exposed only through getters whose setters are private.
 */
using System.Collections.Generic;
using ElleLia.Abstract;

namespace GUI.Forms {
    public class ImportContactParameters {
        private IEnumerable<ContactImportInformation> _contacts;

        public IEnumerable<ContactImportInformation> Contacts {
            get {
                return _contacts;
            }
            private set {
                _contacts = value;
            }
        }

        private string _categoryName;

        public string CategoryName {
            get {
                return _categoryName;
            }
            private set {
                _categoryName = value;
            }
        }
        /// <summary>
        /// The sequence reference is stored as given and is not enumerated here.
        /// </summary>
        public ImportContactParameters(string categoryName, IEnumerable<ContactImportInformation> contactsInfo) {
            Contacts = contactsInfo;
            CategoryName = categoryName;
        }
    }
}
