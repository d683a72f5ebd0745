using System;
using System.Xml.Serialization;
using ElleLia.Common;

namespace GarviDex.Objects {
	/// <summary>
	/// Класс описывает параметры синхронизации профиля.
	/// </summary>
	[Serializable()]
	[DataSourceObject(DBPrimaryKeyFieldName = "Name", DBPrimaryTableName = "TorbeLioSynchronization")]
	public class TorbeLioSynchronization {
        /// <summary>
		/// Интервал синхронизации профиля в облачном сервере.
		/// </summary>
		[DataSourceField(DBFieldName = "CloudSynchInterval", DirectoryFieldName = "CloudSynchInterval", DBIsIdentityField = false)]
        public int CloudSynchInterval;

        /// <summary>
        /// Имя сертификата в хранилище для защиты SSL сессии при синхронизации профиля на облачном сервере.
        /// </summary>
        [DataSourceField(DBFieldName = "CloudCertificateName", DirectoryFieldName = "CloudCertificateName", DBIsIdentityField = false)]
        public string CloudCertificateName;

        /// <summary>
        /// URI облачного сервера SKC для синхронизации профиля.
        /// </summary>
        [DataSourceField(DBFieldName = "CloudUrl", DirectoryFieldName = "CloudUrl", DBIsIdentityField = false)]
        public string CloudUrl;

        /// <summary>
        /// Синхронизировать журнал звонков в API SalesForce.
        /// </summary>
        [DataSourceField(DBFieldName = "SalesForceCallSynchEnabled", DirectoryFieldName = "SalesForceCallSynchEnabled", DBIsIdentityField = false)]
        public bool SalesForceCallSynchEnabled;

        /// <summary>
        /// Синхронизировать журнал SMS-сообщений в API SalesForce.
        /// </summary>
        [DataSourceField(DBFieldName = "SalesForceSmsSynchEnabled", DirectoryFieldName = "SalesForceSmsSynchEnabled", DBIsIdentityField = false)]
        public bool SalesForceSmsSynchEnabled;

        /// <summary>
        /// Синхронизировать журнал сообщений в API SalesForce.
        /// </summary>
        [DataSourceField(DBFieldName = "SalesForceImSynchEnabled", DirectoryFieldName = "SalesForceImSynchEnabled", DBIsIdentityField = false)]
        public bool SalesForceImSynchEnabled;

        /// <summary>
        /// Интервал синхронизации журнала сообщений в API SalesForce.
        /// </summary>
        [DataSourceField(DBFieldName = "SalesForceImSynchInterval", DirectoryFieldName = "SalesForceImSynchInterval", DBIsIdentityField = false)]
        public int SalesForceImSynchInterval;

        /// <summary>
        /// Синхронизировать журнал звонков в API SKyCom.
        /// </summary>
        [DataSourceField(DBFieldName = "CloudCallSynchEnabled", DirectoryFieldName = "CloudCallSynchEnabled", DBIsIdentityField = false)]
        public bool CloudCallSynchEnabled;

        /// <summary>
        /// Синхронизировать журнал SMS-сообщений в API SKyCom.
        /// </summary>
        [DataSourceField(DBFieldName = "CloudSmsSynchEnabled", DirectoryFieldName = "CloudSmsSynchEnabled", DBIsIdentityField = false)]
        public bool CloudSmsSynchEnabled;

        /// <summary>
        /// Синхронизировать журнал сообщений в API SKyCom.
        /// </summary>
        [DataSourceField(DBFieldName = "CloudImSynchEnabled", DirectoryFieldName = "CloudImSynchEnabled", DBIsIdentityField = false)]
        public bool CloudImSynchEnabled;

        /// <summary>
        /// Интервал синхронизации журнала сообщений в API SKyCom.
        /// </summary>
        [DataSourceField(DBFieldName = "CloudImSynchInterval", DirectoryFieldName = "CloudImSynchInterval", DBIsIdentityField = false)]
        public int CloudImSynchInterval;

		/// <summary>
		/// Профиль синхронизации.
		/// </summary>
		[DataSourceField(DBFieldName = "SynchronizationProfile", DirectoryFieldName = "SynchronizationProfile", DBIsIdentityField = false)]
		public Boolean SynchronizationProfile;
	}
}
