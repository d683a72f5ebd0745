namespace GUI.WPF.Settings
{
    /// <summary>Localization keys of the settings' messages.</summary>
    internal static class AppString
    {
        public const string MessageUnableToStartAuthString = "MessageUnableToStartAuth";
    }
}

namespace GUI.WPF.Settings.View
{
    public partial class AudioView
    {
        private const string RBitrateRangeFormat = "{0} - {1} kbit/s";
        private const string RFidelityFormat = "{0} Hz ({1})";
        private const string NarrowBandValue = "narrowband";
        private const string WideBandValue = "wideband";
        private const string RCodecCountMsg = "CodecCountMsg";
    }

    public partial class AccountEdit
    {
        private const string RInformation = "Information";
    }
}
