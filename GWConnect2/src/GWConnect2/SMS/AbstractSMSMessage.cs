using System.ComponentModel;
using System.Globalization;

namespace GWConnect2.SMS
{
    /// <summary>
    /// Аргументы для упаковки AbstractSMSMessage
    /// </summary>
    public struct AbstractSMSMessageArgs
    {
        public string smsServerEmail;
        public string text;
        public int mailsCount;
        public bool isDelivery;
        public string guid;
    }

    /// <summary>
    /// Базовый класс сообщений
    /// </summary>
    [LicenseProvider(typeof(LicFileLicenseProvider))]
    public abstract class AbstractSMSMessage
    {
        /// <summary>
        /// Количество символов в одном SMS сообщении
        /// </summary>
        private const int RCountSymbolsOfSMSBody = 160;

        /// <summary>
        /// Тема сообщения если само сообщения пустое
        /// </summary>
        private const string REmptySubject = "<empty_sms>";

        protected abstract string GetMessageAsXml();

        protected abstract bool GetAutoJournal();

        protected abstract string GetRecipient();

        /// <summary>
        /// Количество SMS сообщений в mail сообщении
        /// </summary>
        public int MailsCountInSms { get; private set; }
        /// <summary>
        /// Уникальный идентификатор
        /// </summary>
        public string SmsGUID { get; private set; }

        /// <summary>
        /// Получить email smsServer
        /// </summary>
        public string SMSServerEmail { get; private set; }
        /// <summary>
        /// Тема SMS сообщения 
        /// </summary>
        public string Subject { get { return GetSubject(); } }
        /// <summary>
        /// Tрубуется ли отчет о доставке SMS сообщения
        /// </summary>
        public bool IsDelivery { get; private set; }
        /// <summary>
        /// Добавлять ли в SENT_ITEMS
        /// </summary>
        public bool AutoJournal { get { return GetAutoJournal(); } }
        /// <summary>
        /// Текст SMS сообщения
        /// </summary>
        public string Text { get; private set; }
        /// <summary>
        /// Получатель SMS сообщения
        /// </summary>
        public string Recipient { get { return GetRecipient(); } }
        /// <summary>
        /// SMS в XML для отправки
        /// </summary>
        public string MessageAsXml { get { return GetMessageAsXml(); } }

        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="args">Аргументы для построения</param>
        public AbstractSMSMessage(AbstractSMSMessageArgs args)
        {
            SMSServerEmail = args.smsServerEmail;
            Text = args.text;
            IsDelivery = args.isDelivery;
            MailsCountInSms = args.mailsCount;
            SmsGUID = args.guid;
        }

        /// <summary>
        /// Получить тему сообщения
        /// </summary>
        /// <returns>Тема</returns>
        protected virtual string GetSubject()
        {
            string lSubject = Text.Replace('\n', ' ');
            if (lSubject.Length == 0)
            {
                lSubject = REmptySubject;
            }
            else if (lSubject.Length > RCountSymbolsOfSMSBody)
            {
                lSubject = lSubject.Remove(RCountSymbolsOfSMSBody, lSubject.Length - RCountSymbolsOfSMSBody);
            }
            return lSubject;
        }

        /// <summary>
        /// Вернуть строку для безопасной вставки в XML
        /// </summary>
        /// <param name="xmlString">Строка</param>
        /// <returns>Работоспособная строка</returns>
        public string GetSafeXMLString(string xmlString)
        {
            return string.Format("<![CDATA[{0}]]>", xmlString?.Replace("]]>", "]]]]><![CDATA[>"));
        }

        /// <summary>
        /// Вернуть данные о SMS в виде XML строки
        /// </summary>
        /// <returns>XML строка</returns>
        public string GetSmsXmlProperties()
        {
            string lTitle = GetSafeXMLString(Subject);
            string lBody = GetSafeXMLString(Text);
            int lIsDelivery = IsDelivery ? 1 : 0;
            int lIsAutoJournal = AutoJournal ? 1 : 0;
            return string.Format(
                CultureInfo.InvariantCulture,
                "<PROP ID=\"KomnicatorSMSBody\">{0}</PROP>" + "<PROP ID=\"KomnicatorSMSTitle\">{1}</PROP>" + "<PROP ID=\"KomnicatorRequestDelivery\">{2}</PROP>" + "<PROP ID=\"KomnicatorSMSCount\">{3}</PROP>" + "<PROP ID=\"AutoJournal\">{4}</PROP>" + "<PROP ID=\"KomnicatorSMSGuid\">{5}</PROP>",
                lBody,
                lTitle,
                lIsDelivery,
                MailsCountInSms,
                lIsAutoJournal,
                SmsGUID);
        }
    }
}
