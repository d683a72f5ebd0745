namespace GarviDex.Service
{
    using System.Diagnostics;
    using System.Runtime.Serialization;
    using System.ServiceModel;
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ProfileMessagingFontsSettings", Namespace="http://www.ralrelix.eu/datacontract/2015/09/10/ProfileMessagingFontsSettings")]
    public class ProfileMessagingFontsSettings : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private bool MyMessagesFontBoldField;
        
        private string MyMessagesFontColorField;
        
        private bool MyMessagesFontItalicField;
        
        private int MyMessagesFontSizeField;
        
        private string MyMessagesFontStyleField;
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool MyMessagesFontBold {
            get {
                return this.MyMessagesFontBoldField;
            }
            set {
                this.MyMessagesFontBoldField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MyMessagesFontColor {
            get {
                return this.MyMessagesFontColorField;
            }
            set {
                this.MyMessagesFontColorField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool MyMessagesFontItalic {
            get {
                return this.MyMessagesFontItalicField;
            }
            set {
                this.MyMessagesFontItalicField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int MyMessagesFontSize {
            get {
                return this.MyMessagesFontSizeField;
            }
            set {
                this.MyMessagesFontSizeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MyMessagesFontStyle {
            get {
                return this.MyMessagesFontStyleField;
            }
            set {
                this.MyMessagesFontStyleField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ProfileAudioVideo", Namespace="http://www.ralrelix.eu/datacontract/2013/04/16/ProfileAudioVideo")]
    public class ProfileAudioVideo : object, System.Runtime.Serialization.IExtensibleDataObject {
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string CameraDeviceField;
        
        private string DisabledCodecsField;
        
        private string EnabledCodecsField;
        
        private bool HeadsetBackgroundNoiseReductionField;
        
        private bool HeadsetEchoCancellationField;
        
        private string HeadsetMicrophoneField;
        
        private string HeadsetSpeakerField;
        
        private string RingerDeviceField;
        private bool SpeakerphoneBackgroundNoiseReductionField;
        
        private bool SpeakerphoneEchoCancellationField;
        
        private string SpeakerphoneMicrophoneField;
        
        private string SpeakerphoneSpeakerField;
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CameraDevice {
            get {
                return this.CameraDeviceField;
            }
            set {
                this.CameraDeviceField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DisabledCodecs {
            get {
                return this.DisabledCodecsField;
            }
            set {
                this.DisabledCodecsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EnabledCodecs {
            get {
                return this.EnabledCodecsField;
            }
            set {
                this.EnabledCodecsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool HeadsetBackgroundNoiseReduction {
            get {
                return this.HeadsetBackgroundNoiseReductionField;
            }
            set {
                this.HeadsetBackgroundNoiseReductionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool HeadsetEchoCancellation {
            get {
                return this.HeadsetEchoCancellationField;
            }
            set {
                this.HeadsetEchoCancellationField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string HeadsetMicrophone {
            get {
                return this.HeadsetMicrophoneField;
            }
            set {
                this.HeadsetMicrophoneField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string HeadsetSpeaker {
            get {
                return this.HeadsetSpeakerField;
            }
            set {
                this.HeadsetSpeakerField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RingerDevice {
            get {
                return this.RingerDeviceField;
            }
            set {
                this.RingerDeviceField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool SpeakerphoneBackgroundNoiseReduction {
            get {
                return this.SpeakerphoneBackgroundNoiseReductionField;
            }
            set {
                this.SpeakerphoneBackgroundNoiseReductionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool SpeakerphoneEchoCancellation {
            get {
                return this.SpeakerphoneEchoCancellationField;
            }
            set {
                this.SpeakerphoneEchoCancellationField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SpeakerphoneMicrophone {
            get {
                return this.SpeakerphoneMicrophoneField;
            }
            set {
                this.SpeakerphoneMicrophoneField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SpeakerphoneSpeaker {
            get {
                return this.SpeakerphoneSpeakerField;
            }
            set {
                this.SpeakerphoneSpeakerField = value;
            }
        }
    }

    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ServiceFault", Namespace="http://ralrelix.eu/datacontract/2013/04/16/ServiceFault")]
    public class ServiceFault : object, System.Runtime.Serialization.IExtensibleDataObject {
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string MessageField;
        
        private string OperationField;
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Message {
            get {
                return this.MessageField;
            }
            set {
                this.MessageField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Operation {
            get {
                return this.OperationField;
            }
            set {
                this.OperationField = value;
            }
        }
    }
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class ProfileServiceClient : System.ServiceModel.ClientBase<IProfileService>, IProfileService {
        
        public ProfileServiceClient() {
        }
        
        public ProfileServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public ProfileServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public ProfileServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public ProfileServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public GarviDex.Service.StoredProfileInfo GetProfileInfo() {
            return base.Channel.GetProfileInfo();
        }
        
        public GarviDex.Service.GwtalkProfileSet GetProfile() {
            return base.Channel.GetProfile();
        }
        
        public int StoreProfile(GarviDex.Service.GwtalkProfileSet profileSet) {
            return base.Channel.StoreProfile(profileSet);
        }
        
        public void DeleteProfile() {
            base.Channel.DeleteProfile();
        }
    }
}
