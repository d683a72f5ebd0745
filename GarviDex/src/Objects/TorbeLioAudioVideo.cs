using System;
using ElleLia.Common;

namespace GarviDex.Objects
{
    /// <summary>
    /// Audio and video devices, codecs and echo/noise settings of a profile
    /// </summary>
    [Serializable]
    [DataSourceObject(DBPrimaryKeyFieldName = "Name", DBPrimaryTableName = "TorbeLioAudioVideo")]
    public class TorbeLioAudioVideo
    {
        [DataSourceField(DBFieldName = "CameraDevice", DirectoryFieldName = "CameraDevice")]
        public string CameraDevice;

        [DataSourceField(DBFieldName = "EnabledCodecs", DirectoryFieldName = "EnabledCodecs")]
        public string EnabledCodecs;

        [DataSourceField(DBFieldName = "DisabledCodecs", DirectoryFieldName = "DisabledCodecs")]
        public string DisabledCodecs;

        [DataSourceField(DBFieldName = "HeadsetSpeaker", DirectoryFieldName = "HeadsetSpeaker")]
        public string HeadsetSpeaker;

        [DataSourceField(DBFieldName = "HeadsetMicrophone", DirectoryFieldName = "HeadsetMicrophone")]
        public string HeadsetMicrophone;

        [DataSourceField(DBFieldName = "HeadsetEchoCancellation", DirectoryFieldName = "HeadsetEchoCancellation")]
        public bool HeadsetEchoCancellation;

        [DataSourceField(DBFieldName = "HeadsetBackgroundNoiseReduction", DirectoryFieldName = "HeadsetBackgroundNoiseReduction")]
        public bool HeadsetBackgroundNoiseReduction;

        [DataSourceField(DBFieldName = "SpeakerphoneSpeaker", DirectoryFieldName = "SpeakerphoneSpeaker")]
        public string SpeakerphoneSpeaker;

        [DataSourceField(DBFieldName = "SpeakerphoneMicrophone", DirectoryFieldName = "SpeakerphoneMicrophone")]
        public string SpeakerphoneMicrophone;

        [DataSourceField(DBFieldName = "SpeakerphoneEchoCancellation", DirectoryFieldName = "SpeakerphoneEchoCancellation")]
        public bool SpeakerphoneEchoCancellation;

        [DataSourceField(DBFieldName = "SpeakerphoneBackgroundNoiseReduction", DirectoryFieldName = "SpeakerphoneBackgroundNoiseReduction")]
        public bool SpeakerphoneBackgroundNoiseReduction;

        [DataSourceField(DBFieldName = "RingerDevice", DirectoryFieldName = "RingerDevice")]
        public string RingerDevice;

        /// <summary>
        /// Fills the devices not chosen yet with the ones the phone engine has configured
        /// </summary>
        public void SetDefaultDevices()
        {
            if (TorbeLioManager.COM_Phone == null)
                return;
            VellaNix.IDeviceConfiguration config = TorbeLioManager.COM_Phone.DeviceConfiguration;
            if (config == null)
                return;
            HeadsetSpeaker = DefaultName(HeadsetSpeaker, config.HeadsetSpeaker);
            HeadsetMicrophone = DefaultName(HeadsetMicrophone, config.HeadsetMicrophone);
            SpeakerphoneSpeaker = DefaultName(SpeakerphoneSpeaker, config.SpeakerphoneSpeaker);
            SpeakerphoneMicrophone = DefaultName(SpeakerphoneMicrophone, config.SpeakerphoneMicrophone);
            RingerDevice = DefaultName(RingerDevice, config.Ringer);
            CameraDevice = DefaultName(CameraDevice, config.Camera);
        }

        private static string DefaultName(string current, VellaNix.IDevice device)
        {
            return (string.IsNullOrEmpty(current) && device != null) ? device.Name : current;
        }
    }
}
