using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using System.IO;

namespace GarviDex.Objects
{
	/// <summary>
	/// Класс описывает информацию о клиенте <see cref="SKyComServer" />.
	/// <seealso cref="SKyCom.Objects.Customer" />
	/// </summary>
    [Serializable()]
	[XmlRoot("Customer")]
    public class CustomerInfo
    {
        static object _lockSerializers = new object();
        static Dictionary<Type, XmlSerializer> _serializers = new Dictionary<Type, XmlSerializer>();

        #region Поля и свойства

        /// <summary>
		/// Возвращает или задает имя клиента.
		/// </summary>
		[XmlElement(ElementName = "Name")]
		public string Name {
			get;
			set;
		}

		/// <summary>
		/// Возвращает или задает полное имя клиента.
		/// </summary>
		[XmlElement(ElementName = "FullName")]
		public string FullName {
			get;
			set;
		}

		/// <summary>
		/// Возвращает или задает ключ возможностей продукта.
		/// </summary>
		[XmlElement(ElementName = "UnlockKey")]
		public string UnlockKey {
			get;
			set;
		}

        /// <summary>
        /// Возвращает или задает логин имени пользователя для XMPP сервера.
        /// </summary>
        [XmlElement(ElementName = "Jabber")]
        public string XMPPUserName {
			get;
			set;
        }

        /// <summary>
        /// Возвращает или задает домен XMPP сервера.
        /// </summary>
        [XmlElement(ElementName = "JabberDomain")]
        public string XMPPDomain {
			get;
			set;
		}

		/// <summary>
        /// Возвращает или задает порт XMPP сервера.
        /// </summary>
        [XmlElement(ElementName = "JabberPort")]
        public string XMPPPort {
			get;
			set;
		}

		/// <summary>
        /// Возвращает или задает флаг использования SSL для XMPP сервера.
        /// </summary>
        [XmlElement(ElementName = "JabberSSL")]
        public string XMPPUseSSL {
			get;
			set;
		}

		/// <summary>
        /// Возвращает или задает логин имени пользователя для SIP.
        /// </summary>
		[XmlElement(ElementName = "VOIP")]
		public string SIPUserName {
			get;
			set;
		}

		/// <summary>
        /// Возвращает или задает домен SIP.
        /// </summary>
        [XmlElement(ElementName = "VOIPDomain")]
		public string SIPDomain {
			get;
			set;
        }
		
		/// <summary>
        /// Возвращает или задает количество отправок SMS-сообщений.
        /// </summary>
        [XmlElement(ElementName = "CountSMS")]
        public string CountSMS {
			get;
			set;
        }

        /// <summary>
        /// Возвращает или задает пароль пользователя для SIP и XMPP.
        /// </summary>
		[XmlElement(ElementName = "Password")]
		public string Password {
			get;
			set;
		}

		#endregion

		public void ApplyDecrypting(string password)
        {
		}

		#region Вспомогательные методы

		/// <summary>
		/// Конвертирует XML узел в объект указанного типа.
		/// </summary>
		/// <param name="node">XML узел.</param>
		/// <returns>Объект указанного типа.</returns>
		public static T ConvertNode<T>(XmlNode node) where T : class {
			T tt;
			using (MemoryStream stm = new MemoryStream()) {
				using (StreamWriter stw = new StreamWriter(stm)) {
					stw.Write(node.OuterXml);
					stw.Flush();

					stm.Position = 0;
					XmlSerializer ser = GetSerializer<T>();
					tt = ser.Deserialize(stm) as T;
				}
			}
			return tt;
		}

        static XmlSerializer GetSerializer<T>()
        {
            var type = typeof(T);

            lock (_lockSerializers)
            {
                if (!_serializers.ContainsKey(type))
                {
                    _serializers[type] = new XmlSerializer(type);
                }
            }

            return _serializers[type];
        }
		#endregion
	}
}
