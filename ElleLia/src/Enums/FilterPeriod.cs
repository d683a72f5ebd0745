/*
 * Period choices for filtering: Today, Week, Month, an Interval, or All.
 */
namespace ElleLia.Enums
{
    public enum FilterPeriod
    {
        Today,
        Week,
        Month,
        Interval,
        All
    }
}
