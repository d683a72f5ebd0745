namespace GarviDex.Service
{
    using System.Diagnostics;
    using System.Runtime.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContractAttribute(Name="ProfileDialLogic", Namespace="http://www.vendor.example/datacontract/2013/04/16/ProfileDialLogic")]
    [DebuggerStepThrough()]
    public class ProfileDialLogic : object, IExtensibleDataObject
    {
        
        private ExtensionDataObject extensionDataField;
        
        private int ADigitsField;
        
        private bool AddCityCodeField;
        
        private bool AddCountryCodeField;
        
        private int BDigitsField;
        
        private string CityCodeField;
        
        private string CountryCodeField;
        
        private bool SuppressMultiplePhonesField;
        
        public ExtensionDataObject ExtensionData
        {
            get
            {
                return this.extensionDataField;
            }
            set
            {
                this.extensionDataField = value;
            }
        }
        
        [DataMemberAttribute()]
        public int ADigits
        {
            get
            {
                return this.ADigitsField;
            }
            set
            {
                this.ADigitsField = value;
            }
        }
        
        [DataMemberAttribute()]
        public bool AddCityCode
        {
            get
            {
                return this.AddCityCodeField;
            }
            set
            {
                this.AddCityCodeField = value;
            }
        }
        
        [DataMemberAttribute()]
        public bool AddCountryCode
        {
            get
            {
                return this.AddCountryCodeField;
            }
            set
            {
                this.AddCountryCodeField = value;
            }
        }
        
        [DataMemberAttribute()]
        public int BDigits
        {
            get
            {
                return this.BDigitsField;
            }
            set
            {
                this.BDigitsField = value;
            }
        }
        
        [DataMemberAttribute()]
        public string CityCode
        {
            get
            {
                return this.CityCodeField;
            }
            set
            {
                this.CityCodeField = value;
            }
        }
        
        [DataMemberAttribute()]
        public string CountryCode
        {
            get
            {
                return this.CountryCodeField;
            }
            set
            {
                this.CountryCodeField = value;
            }
        }
        
        [DataMemberAttribute()]
        public bool SuppressMultiplePhones
        {
            get
            {
                return this.SuppressMultiplePhonesField;
            }
            set
            {
                this.SuppressMultiplePhonesField = value;
            }
        }
    }
}
