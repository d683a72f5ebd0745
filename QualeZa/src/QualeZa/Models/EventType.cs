namespace QualeZa.Models
{
    public enum EventType
    {
        Call = 1,
        Sms,
        Im
    }
}
