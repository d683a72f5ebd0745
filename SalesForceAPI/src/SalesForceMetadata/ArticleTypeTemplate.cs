using System.Xml.Serialization;

namespace SalesForceAPI.SalesForceMetadata {

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.sforce.com/2006/04/metadata")]
    public class ArticleTypeTemplate {

        private Channel channelField;

        private string pageField;

        private Template templateField;
        
        public Channel channel {
            get {
                return this.channelField;
            }
            set {
                this.channelField = value;
            }
        }
        
        public string page {
            get {
                return this.pageField;
            }
            set {
                this.pageField = value;
            }
        }
        
        public Template template {
            get {
                return this.templateField;
            }
            set {
                this.templateField = value;
            }
        }
    }
}
