/*
 * A single test of whether an item contains a given string.
 */
namespace ElleLia.SocialMedia
{
    public interface ITimelineSearchable
    {
        bool Contains(string str);
    }
} 
