using System.ComponentModel;
using System.Globalization;

namespace GWConnect2.SMS
{
    /// <summary>
    /// Sms с ODM MAIL адресации
    /// </summary>
    [LicenseProvider(typeof(LicFileLicenseProvider))]
    public class MailSMSMessage : AbstractSMSMessage
    {
        /// <summary>
        /// Номер телефона получателя
        /// </summary>
        private string _phoneNumber;

        /// <summary>
        /// Помещать ли в SENT_ITEMS
        /// </summary>
        private bool _autoJournal;

        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="args">Аргументы для построения</param>
        /// <param name="phoneNumber">Номер телефона получателя</param>
        /// <param name="autoJournal">Параметр, показывающий добавлять ли в SENT_ITEMS</param>
        public MailSMSMessage(AbstractSMSMessageArgs args, string phoneNumber, bool autoJournal)
            : base(args)
        {
            _phoneNumber = phoneNumber;
            _autoJournal = autoJournal;
        }

        /// <summary>
        /// Вернуть описывающую SMS строку в формате XML
        /// </summary>
        /// <returns>XML строка</returns>
        protected override string GetMessageAsXml()
        {
            string lTo = System.Security.SecurityElement.Escape(_phoneNumber);
            string lType = string.Empty;
            string lDataPortion = GetSmsXmlProperties();
            return string.Format(
                CultureInfo.InvariantCulture,
                @"<XML><MAIL><MEMBERS><SECTION ID=""Recipients""><MEMBER Action=""CHANGE"" ID=""{0}"" TYPE=""{1}""/></SECTION></MEMBERS><FLAGS><DO_NOT_SET_SENT_DATE/></FLAGS><OPTIONS/><CONTENT><INFO ID=""92648B6A"" TYPE=""SMS""/><HISTORY ID=""04457F150B9A"" SUPERSEDED_BY=""110000000056""/><SECTION ID=""DATA""><PROPS CONTENT_ENCODING=""base64"" CONTENT_TYPE=""application/x-IBM-GroupWise-s"">{2}</PROPS></SECTION></CONTENT></MAIL></XML>",
                lTo,
                lType,
                lDataPortion);
        }

        /// <summary>
        /// Получить параметр, показывающий добавлять ли в SENT_ITEMS
        /// </summary>
        /// <returns>Добавлять ли в SENT_ITEMS</returns>
        protected override bool GetAutoJournal()
        {
            return _autoJournal;
        }

        /// <summary>
        /// Получить получателя SMS сообщения
        /// </summary>
        /// <returns>Получатель</returns>
        protected override string GetRecipient()
        {
            return string.Format(CultureInfo.InvariantCulture, "{0}@{1}", _phoneNumber, SMSServerEmail);
        }
    }
}
