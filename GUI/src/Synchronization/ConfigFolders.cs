namespace GUI.Synchronization
{
    using ElleLia.SoapEngine.Interfaces;

    using GarviDex.Objects;

    /// <summary>
    /// The mail folders the synchronised history goes to, as the profile's GroupWise or Exchange settings name them.
    /// </summary>
    public class ConfigFolders : IConfigFolders
    {
        public ConfigFolders(TorbeLioGWAdditional settings)
        {
            DialedFolderId = settings.DialedFolderID;
            IncomingFolderId = settings.IncomeFolderID;
            MissedFolderId = settings.MissedFolderID;
            RecordsFolderId = settings.RecordsFolderID;
            SmsFolderId = settings.SMSFolderID;
            IMFolderId = settings.IMFolderID;
            SocialFolderId = settings.SocialFolderID;
            GChatFolderId = settings.GChatFolderID;
        }

        public string DialedFolderId { get; set; }

        public string IncomingFolderId { get; set; }

        public string MissedFolderId { get; set; }

        public string RecordsFolderId { get; set; }

        public string SmsFolderId { get; set; }

        public string IMFolderId { get; set; }

        public string SocialFolderId { get; set; }

        public string GChatFolderId { get; set; }
    }
}
