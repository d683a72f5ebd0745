/*
 * Builds a configured history service client from application settings and the current user's
 * profile.
 */
namespace GUI.CloudWeb
{
    using GUI.Infrastructure;
    using QualeZa.Concrete;

    internal static class HistoryServiceImplFactory
    {      
        private const string serviceCertificateName = "history-services.example";

        /// <summary>
        /// Инициализирет и форматирует сервис облака
        /// </summary>
        /// <returns>Возвращает данные об аккаунте пользователя Gwtalk</returns>
        public static HistoryServiceImpl HistoryService()
        {
            // A new instance is made on each call, so credentials and full name are read from the
            // profile at call time. A null profile or GWTalkAcc throws NullReferenceException at
            // the property reads below.
            var historyService = new HistoryServiceImpl(Properties.Settings.Default.HistoryServiceUrl, serviceCertificateName);
            GarviDex.TorbeLioManager profile = GwtalkProfile.Instance.Profile;
            historyService.Username = profile.GWTalkAcc.UserID;
            historyService.Password = profile.GWTalkAcc.Password;
            historyService.AccountName = profile.FullName;
            return historyService;
        }
    }
}
