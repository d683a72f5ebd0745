using System;
using ElleLia.Common;

namespace GarviDex.Objects
{
    /// <summary>
    /// Named place profile with its audio/video settings
    /// </summary>
    [Serializable]
    [DataSourceObject(DBPrimaryKeyFieldName = "ProfileName", DBPrimaryTableName = "TorbeLio")]
    public class TorbeLio
    {
        /// <summary>
        /// Profile name
        /// </summary>
        [DataSourceField(DBFieldName = "ProfileName", DirectoryFieldName = "ProfileName")]
        public string ProfileName;

        /// <summary>
        /// Audio and video devices of the profile
        /// </summary>
        [DataSourceField(DBFieldName = "AudioVideo", DirectoryFieldName = "AudioVideo", ItemType = typeof(TorbeLioAudioVideo))]
        public TorbeLioAudioVideo AudioVideo = new TorbeLioAudioVideo();

        public override string ToString()
        {
            return ProfileName;
        }
    }
}
