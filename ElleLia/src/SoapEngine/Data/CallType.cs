/*
 * Call outcome kinds; Dialing is zero and so the default value.
 */
namespace ElleLia.SoapEngine.Data
{
    public enum CallType
    {
        Dialing = 0,
        Income,
        Out,
        Miss,
        Canceled,
        Error
    }
}
