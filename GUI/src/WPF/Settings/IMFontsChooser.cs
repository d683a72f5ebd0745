using GarviDex;
using GarviDex.Objects;

namespace GUI.WPF.Settings
{
    /// <summary>
    /// The fonts of the messaging window that the IM settings' fonts tab edits: a copy of the profile's fonts, written
    /// back on Save.
    /// </summary>
    public class IMFontsChooser
    {
        private readonly TorbeLioManager _profile;

        public IMFontsChooser(TorbeLioManager profile)
        {
            _profile = profile;
            TorbeLioMessagingFonts fonts = profile.MessagingWindowFonts ?? new TorbeLioMessagingFonts();
            UseCustomFonts = fonts._customFontsAvailable;
            Incoming = Copy(fonts._incomingMessageFonts);
            Outgoing = Copy(fonts._outgoingMessageFonts);
        }

        public bool UseCustomFonts { get; set; }

        public TorbeLioMessagingFontsSettings Incoming { get; private set; }

        public TorbeLioMessagingFontsSettings Outgoing { get; private set; }

        public void Save()
        {
            if (_profile.MessagingWindowFonts == null)
            {
                _profile.MessagingWindowFonts = new TorbeLioMessagingFonts();
            }
            _profile.MessagingWindowFonts._customFontsAvailable = UseCustomFonts;
            _profile.MessagingWindowFonts._incomingMessageFonts = Incoming;
            _profile.MessagingWindowFonts._outgoingMessageFonts = Outgoing;
        }

        private static TorbeLioMessagingFontsSettings Copy(TorbeLioMessagingFontsSettings source)
        {
            var copy = new TorbeLioMessagingFontsSettings();
            if (source != null)
            {
                copy._messagesFontStyle = source._messagesFontStyle;
                copy._messagesFontBold = source._messagesFontBold;
                copy._messagesFontItalic = source._messagesFontItalic;
                copy._messagesFontSize = source._messagesFontSize;
                copy._messagesFontColor = source._messagesFontColor;
            }
            return copy;
        }
    }
}
