using System;
using System.Collections.Generic;
using GarviDex.Objects;
using GUI.WPF.Settings.Interface;

namespace GUI.WPF.Settings.Infrastructure
{
    /// <summary>
    /// What the saved settings changed: which accounts must reconnect, which address books go, the new audio devices
    /// </summary>
    public class SettingData : ISettingData
    {
        public event EventHandler DeviceChanged;

        public bool NeedReconnectAll { get; set; }
        public bool IsNeedReconnectTwitter { get; set; }
        public bool IsNeedReconnectLinkedIn { get; set; }
        public bool IsNeedReconnectIM { get; set; }
        public bool IsNeedReconnecetFacebook { get; set; }
        public bool IsNeedReconnectGoogleTalk { get; set; }
        public bool IsNeedReconnectSip { get; set; }
        public bool IsNeedReconnectGw { get; set; }
        public bool IsNeedReconnectSalesForce { get; set; }
        public List<TorbeLioSip> ChangedSipAccounts { get; set; }
        public bool IsNeedDeleteAddressBooks { get; set; }
        public bool IsNeedDeleteAddressBooksExchange { get; set; }
        public bool IsNeedReconnectNovell { get; set; }
        public bool IsNeedReconnectSkype { get; set; }
        public bool IsNeedReconnectVkontakte { get; set; }
        public bool IsNeedReconnectAIM { get; set; }
        public bool IsNeedReconnectFacebookTimeLine { get; set; }
        public bool IsNeedGoogleTalkTimeLineReconnect { get; set; }
        public bool IsNeedReconnectLyncAccount { get; set; }
        public bool IsNeedICQReconnect { get; set; }
        public bool IsNeedReconnectKomnicator { get; set; }
        public bool IsNeedReconnectDropBox { get; set; }
        public bool IsNeedReconnectMsExchange { get; set; }
        public bool ShowCloseForm { get; set; }

        /// <summary>
        /// The audio devices last reported by the system
        /// </summary>
        public TorbeLioAudioVideo AudioDevice { get; private set; }

        public bool UpdateAudioDevice(TorbeLioAudioVideo audioVideoDevices)
        {
            AudioDevice = audioVideoDevices;
            DeviceChanged?.Invoke(this, EventArgs.Empty);
            return true;
        }
    }
}
