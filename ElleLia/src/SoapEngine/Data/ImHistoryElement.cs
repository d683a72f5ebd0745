using System;
using ElleLia.Common;

namespace ElleLia.SoapEngine.Data
{
    /// <summary>
    /// Описывает отдельное сообщение истории
    /// </summary>
    public class ImHistoryElement
    {
        /// <summary>
        /// Протокол
        /// </summary>
        public string Protocol;

        /// <summary>
        /// Имя собеседника
        /// </summary>
        public string RemoteName;

        /// <summary>
        /// Текст сообщения
        /// </summary>
        public string Message;

        /// <summary>
        /// Тип сообщения | Входящее отправленное
        /// </summary>
        public TypeMessage Type;

        /// <summary>
        /// Имя соединения
        /// </summary>
        public string Name;

        /// <summary>
        /// Дата и время набора
        /// </summary>
        public DateTime DateTime;

        public bool IsSubProtocol() { return Protocol == "XMPP" && RemoteName.Contains("@"); }

        public string SubProtocol
        {
            get {
                var i = RemoteName.IndexOf("@");
                var s = RemoteName.Substring(i);

                if (XmppDomainNames.IsFacebook(s))
                {
                    return "Facebook";
                }

                if (XmppDomainNames.IsGoogleTalk(s) || XmppDomainNames.IsGooglePlus(s))
                {
                    return "GooglePlus";
                }

                return "XMPP";
            }
        }
    }
}
