/*
 * Carries what the merge selection dialog displays: the conflicting fields plus each contact's
 * display name and avatar bytes. MergeContact fills it just before opening the dialog.
 */
using System.Collections.Generic;
namespace GUI.Forms.MergeContatcts
{
    public class MergeContactDisplayOptions
    {
        private string _srcContactDispName;
        private string _destContactDispName;
        private IEnumerable<MergeContactDifferentProperty> _differentProperties;
        private byte[] _srcAvatar;
        private byte[] _destAvatar;


        public string SourceContactDispName
        {
            get
            {
                return this._srcContactDispName;
            }
            set
            {
                this._srcContactDispName = value;
            }
        }
        public string DestinationContactDispName
        {
            get
            {
                return this._destContactDispName;
            }
            set
            {
                this._destContactDispName = value;
            }
        }
        /// <summary>
        /// MergeContact assigns this only when its conflict set is non-empty, so the dialog always
        /// receives at least one field.
        /// </summary>
        public IEnumerable<MergeContactDifferentProperty> Properties
        {
            get
            {
                return _differentProperties;
            }
            set
            {
                _differentProperties = value;
            }
        }
        /// <summary>
        /// The setter stores the array reference as given; no copy is made.
        /// </summary>
        public byte[] SourceAvatar
        {
            get
            {
                return this._srcAvatar;
            }
            set
            {
                this._srcAvatar = value;
            }
        }
        public byte[] DestAvatar
        {
            get
            {
                return this._destAvatar;
            }
            set
            {
                this._destAvatar = value;
            }
        }
    }
}
