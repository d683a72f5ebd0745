namespace SalesForceAPI
{
    internal enum GWTalkIDFieldCheckState
    {
        NotChecked = 0,
        Exists = 1,
        NotExists = 2,
    }
}
