using System.Collections.Generic;
using System.ComponentModel;
using System.Text;

namespace GWConnect2.SMS
{
    /// <summary>
    /// Сообщение, посылаемое одновременно нескольким пользователям
    /// </summary>
    [LicenseProvider(typeof(LicFileLicenseProvider))]
    public class BulkSMSMessage : AbstractSMSMessage
    {
        /// <summary>
        /// Список получателей
        /// </summary>
        private IEnumerable<string> _recipients;

        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="args">Аргументы для построения</param>
        /// <param name="recipients">Список получателей</param>
        public BulkSMSMessage(AbstractSMSMessageArgs args, IEnumerable<string> recipients)
            : base(args)
        {
            _recipients = recipients;
        }

        /// <summary>
        /// Вернуть описывающую SMS строку в формате XML
        /// </summary>
        /// <returns>XML строка</returns>
        protected override string GetMessageAsXml()
        {
            string lRecipientsPropertiesXmlString = GetRecipientsXmlProperties();
            string lSmsPropertiesXmlString = GetSmsXmlProperties();
            return string.Format(
                @"<XML><Collaborations  Action=""CHANGE"" ID=""9C8C34761D9E4BBBB77723E818F3D87D""><Collo Role=""Recipients"">{0}</Collo><Products ID=""3FA71E06DE5A48BBB87F358A3FFB4904"">{1}</Products></Collaborations></XML>",
                lRecipientsPropertiesXmlString,
                lSmsPropertiesXmlString);
        }

        /// <summary>
        /// Получить параметр, показывающий добавлять ли в SENT_ITEMS
        /// </summary>
        /// <returns>Добавлять ли в SENT_ITEMS</returns>
        protected override bool GetAutoJournal()
        {
            return true;
        }

        /// <summary>
        /// Получить получателя SMS сообщения
        /// </summary>
        /// <returns>Получатель</returns>
        protected override string GetRecipient()
        {
            return SMSServerEmail;
        }

        /// <summary>
        /// Вернуть описание получателя XML строкой
        /// </summary>
        /// <returns>XML строка</returns>
        private string GetRecipientsXmlProperties()
        {
            StringBuilder lXmlRecipient = new StringBuilder(@"<MEMBERS><SECTION ID=""Recipients"">");

            foreach (string lNumber in _recipients)
            {
                lXmlRecipient.Append(GetRecipientXml(lNumber));
            }

            lXmlRecipient.Append(@"</SECTION></MEMBERS>");
            return lXmlRecipient.ToString();
        }

        /// <summary>
        /// Вернуть описание получателя XML строкой
        /// </summary>
        /// <param name="phoneNumber">Номер телефона получателя</param>
        /// <returns>XML строка</returns>
        private string GetRecipientXml(string phoneNumber)
        {
            string lTo = System.Security.SecurityElement.Escape(phoneNumber);
            string lType = string.Empty;
            return string.Format(@"<MEMBER  Action=""CHANGE"" ID=""{0}"" TYPE=""{1}""/>", lTo, lType);
        }
    }
}
