/*
 * Holds a settable AuthUri, a StartDialog call, and read-only PinCode and Success results.
 */
namespace ElleLia.SocialMedia.GPlus
{
    using System;
    public interface IGoogleAuthDialog
    {
        Uri AuthUri { get; set; }
        void StartDialog();
        string PinCode { get; }
        bool Success { get; }
    }
}
