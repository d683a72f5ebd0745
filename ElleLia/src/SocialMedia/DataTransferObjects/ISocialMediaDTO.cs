namespace ElleLia.SocialMedia.DataTransferObjects
{
    /// <summary>
    /// A social network message handed on to GroupWise.
    /// </summary>
    public interface ISocialMediaDTO
    {
    }
}
