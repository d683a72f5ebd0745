namespace SalesForceAPI.SalesForceMetadata {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.sforce.com/2006/04/metadata")]
    public class Letterhead : Metadata {
        
        private bool availableField;
        
        private string backgroundColorField;
        
        private string bodyColorField;
        
        private LetterheadLine bottomLineField;
        
        private string descriptionField;
        
        private LetterheadHeaderFooter footerField;
        
        private LetterheadHeaderFooter headerField;
        
        private LetterheadLine middleLineField;
        
        private string nameField;
        
        private LetterheadLine topLineField;
        
        /// <remarks/>
        public bool available {
            get {
                return this.availableField;
            }
            set {
                this.availableField = value;
            }
        }
        
        /// <remarks/>
        public string backgroundColor {
            get {
                return this.backgroundColorField;
            }
            set {
                this.backgroundColorField = value;
            }
        }
        
        /// <remarks/>
        public string bodyColor {
            get {
                return this.bodyColorField;
            }
            set {
                this.bodyColorField = value;
            }
        }
        
        /// <remarks/>
        public LetterheadLine bottomLine {
            get {
                return this.bottomLineField;
            }
            set {
                this.bottomLineField = value;
            }
        }
        
        /// <remarks/>
        public string description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        /// <remarks/>
        public LetterheadHeaderFooter footer {
            get {
                return this.footerField;
            }
            set {
                this.footerField = value;
            }
        }
        
        /// <remarks/>
        public LetterheadHeaderFooter header {
            get {
                return this.headerField;
            }
            set {
                this.headerField = value;
            }
        }
        
        /// <remarks/>
        public LetterheadLine middleLine {
            get {
                return this.middleLineField;
            }
            set {
                this.middleLineField = value;
            }
        }
        
        /// <remarks/>
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        /// <remarks/>
        public LetterheadLine topLine {
            get {
                return this.topLineField;
            }
            set {
                this.topLineField = value;
            }
        }
    }
}
