using System.Collections.Generic;
using System.ComponentModel;

namespace GWConnect2
{
    /// <summary>
    /// Содержит название служебных папок, полей и константы.
    /// </summary>
    [LicenseProvider(typeof(LicFileLicenseProvider))]
    public sealed class ConstantsStore
    {
        /// <summary>
        /// Название папки сделанных звонков
        /// </summary>
        internal const string GWDialedCallFolder = "Dialed";

        /// <summary>
        /// Название папки полученных звонков
        /// </summary>
        internal const string GWIncomingCallFolder = "Received";

        /// <summary>
        /// Название папки пропущенных звонков.
        /// </summary>
        internal const string GWMissingCallFolder = "Missed";

        /// <summary>
        /// Название папки почтового ящика.
        /// </summary>
        internal const string GWRecordingsFolder = "Mailbox";

        /// <summary>
        /// Название папки звонков
        /// </summary>
        internal const string GWStandardCallFolder = "Komnicator Phone Calls ";

        /// <summary>
        /// Название подтипа для GWTalk смс сообщений.
        /// </summary>
        public const string GWMailSubtypeGWTalkSMS = "KomnicatorSMS";

        /// <summary>
        /// Название папки почтового ящика.
        /// </summary>
        public const string GWTbRecordingsFolder = "Mailbox";
        public const string GWTbRecordingsFolderID = "GWTbRecordingsID";

        public const string GWTbDialedFolder = "Dialed";
        public const string GWTbDialedFolderID = "GWTbDialedFolderID";

        public const string GWTbIncomeFolder = "Income";
        public const string GWTbIncomeFolderID = "GWTbIncomeFolderID";

        public const string GWTbMissedFolder = "Missed";
        public const string GWTbMissedFolderID = "GWTbMissedFolderID";

        public const string GWTbMSMFolder = "SMS Message";
        public const string GWTbMSMFolderID = "GWTbSMSFolderId";

        public const string GWTbIMFolder = "IM Message";
        public const string GWTbIMFolderID = "GWTbIMFolderId";

        public const string GWSocialFolderID = "SocialFolderId";

        /// <summary>
        /// Тип SocialMail сообщений, полученных из Twitter.
        /// </summary>
        public const string GWC3POTwitterType = "KomnicatorTwitter";

        /// <summary>
        /// Объект для синхронизации.
        /// </summary>
        private static readonly object Padlock = new object();

        /// <summary>
        /// Экземпляр класса.
        /// </summary>
        private static ConstantsStore _instance;

        /// <summary>
        /// Справочник полей.
        /// </summary>
        private readonly Dictionary<int, string> _fields;

        private ConstantsStore()
        {
            _fields = new Dictionary<int, string> { { 1, "OfficePhone" }, { 2, "MobilePhone" }, { 3, "HomePhone" }, { 4, "Fax" }, { 5, "Pager" } };
        }

        /// <summary>
        /// Свойство - указатель на экземпляр.
        /// </summary>
        private static ConstantsStore Instance
        {
            get
            {
                lock (ConstantsStore.Padlock)
                {
                    if (_instance == null)
                    {
                        _instance = new ConstantsStore();
                    }
                    return _instance;
                }
            }
        }

        /// <summary>
        /// Определение является ли данное поле полем телефонного номера.
        /// </summary>
        /// <param name="id">ИД поля.</param>
        /// <param name="fieldName">Название поля.</param>
        /// <returns>Признак телефонного поля.</returns>
        internal static bool IsPhoneField(int id, out string fieldName)
        {
            return ConstantsStore.Instance._fields.TryGetValue(id, out fieldName);
        }
    }
}
