using System;

namespace PelnoTro.SocialMedia.Dropbox
{
    /// <summary>
    /// The window in which the user signs in to Dropbox and allows the app (AuthUri); Success tells
    /// whether he allowed it.
    /// </summary>
    public interface IDropboxAuthDialog
    {
        Uri AuthUri { get; set; }
        void StartDialog();
        bool Success { get; }
    }
}
