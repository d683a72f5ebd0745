namespace Tools.Base
{
    public static class GlobalVars
    {
        public const string GWOnlineABListKey = "OnlineAddressBooks";
        public const string ExchangeOnlineABListKey = "OnlineAddressBooksExchnage";
        public const string GWSearchSourceKey = "GroupWiseSearchSources";
        public const string StartSkyComWithGWKey = "StartSKyCOMwithGW";
        public const string StartSkyComWithGWParametersKey = "StartSKyCOMwithGWParameters";
        public const string StartGWTalkWithGWParametersMinimizeKey = "-tray";
        public const string SuppressMultiplePhonesKey = "SuppressMultiplePhones";

        public const string AppRegKey = @"SOFTWARE\RalreLix\Komnicator";
        public const string GWRegKey = @"SOFTWARE\RalreLix\Komnicator\GroupWise";
        public const string ExchangeRegKey = @"SOFTWARE\RalreLix\Komnicator\Exchange";
        public const string RAutorunRegKey = @"Software\Microsoft\Windows\CurrentVersion\Run";

        public const int ROnlineABImportCountLimit = 200;
        public const int ROnlineABContactsCountLimit = 200;

        public const int RPhoneEventsLimit = 100;
        public const int RSmsEventsLimit = 100;
        public const int RImEventsLimit = 100;
    }
}
