using System.Xml.Serialization;

namespace SalesForceAPI.SalesForceMetadata {
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.sforce.com/2006/04/metadata")]
    public partial class ReportChart {
        
        private string backgroundColor1Field;
        
        private string backgroundColor2Field;
        
        private ChartBackgroundDirection backgroundFadeDirField;
        
        private bool backgroundFadeDirFieldSpecified;
        
        private ChartSummary[] chartSummariesField;
        
        private ChartType chartTypeField;
        
        private bool enableHoverLabelsField;
        
        private bool enableHoverLabelsFieldSpecified;
        
        private bool expandOthersField;
        
        private bool expandOthersFieldSpecified;
        
        private string groupingColumnField;
        
        private ChartLegendPosition legendPositionField;
        
        private bool legendPositionFieldSpecified;
        
        private ChartPosition locationField;
        
        private bool locationFieldSpecified;
        
        private string secondaryGroupingColumnField;
        
        private bool showAxisLabelsField;
        
        private bool showAxisLabelsFieldSpecified;
        
        private bool showPercentageField;
        
        private bool showPercentageFieldSpecified;
        
        private bool showTotalField;
        
        private bool showTotalFieldSpecified;
        
        private bool showValuesField;
        
        private bool showValuesFieldSpecified;
        
        private ReportChartSize sizeField;
        
        private bool sizeFieldSpecified;
        
        private double summaryAxisManualRangeEndField;
        
        private bool summaryAxisManualRangeEndFieldSpecified;
        
        private double summaryAxisManualRangeStartField;
        
        private bool summaryAxisManualRangeStartFieldSpecified;
        
        private ChartRangeType summaryAxisRangeField;
        
        private bool summaryAxisRangeFieldSpecified;
        
        private string textColorField;
        
        private int textSizeField;
        
        private bool textSizeFieldSpecified;
        
        private string titleField;
        
        private string titleColorField;
        
        private int titleSizeField;
        
        private bool titleSizeFieldSpecified;
        
        /// <remarks/>
        public string backgroundColor1 {
            get {
                return this.backgroundColor1Field;
            }
            set {
                this.backgroundColor1Field = value;
            }
        }
        
        /// <remarks/>
        public string backgroundColor2 {
            get {
                return this.backgroundColor2Field;
            }
            set {
                this.backgroundColor2Field = value;
            }
        }
        
        /// <remarks/>
        public ChartBackgroundDirection backgroundFadeDir {
            get {
                return this.backgroundFadeDirField;
            }
            set {
                this.backgroundFadeDirField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool backgroundFadeDirSpecified {
            get {
                return this.backgroundFadeDirFieldSpecified;
            }
            set {
                this.backgroundFadeDirFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("chartSummaries")]
        public ChartSummary[] chartSummaries {
            get {
                return this.chartSummariesField;
            }
            set {
                this.chartSummariesField = value;
            }
        }
        
        /// <remarks/>
        public ChartType chartType {
            get {
                return this.chartTypeField;
            }
            set {
                this.chartTypeField = value;
            }
        }
        
        /// <remarks/>
        public bool enableHoverLabels {
            get {
                return this.enableHoverLabelsField;
            }
            set {
                this.enableHoverLabelsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableHoverLabelsSpecified {
            get {
                return this.enableHoverLabelsFieldSpecified;
            }
            set {
                this.enableHoverLabelsFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool expandOthers {
            get {
                return this.expandOthersField;
            }
            set {
                this.expandOthersField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool expandOthersSpecified {
            get {
                return this.expandOthersFieldSpecified;
            }
            set {
                this.expandOthersFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string groupingColumn {
            get {
                return this.groupingColumnField;
            }
            set {
                this.groupingColumnField = value;
            }
        }
        
        /// <remarks/>
        public ChartLegendPosition legendPosition {
            get {
                return this.legendPositionField;
            }
            set {
                this.legendPositionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool legendPositionSpecified {
            get {
                return this.legendPositionFieldSpecified;
            }
            set {
                this.legendPositionFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public ChartPosition location {
            get {
                return this.locationField;
            }
            set {
                this.locationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool locationSpecified {
            get {
                return this.locationFieldSpecified;
            }
            set {
                this.locationFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string secondaryGroupingColumn {
            get {
                return this.secondaryGroupingColumnField;
            }
            set {
                this.secondaryGroupingColumnField = value;
            }
        }
        
        /// <remarks/>
        public bool showAxisLabels {
            get {
                return this.showAxisLabelsField;
            }
            set {
                this.showAxisLabelsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool showAxisLabelsSpecified {
            get {
                return this.showAxisLabelsFieldSpecified;
            }
            set {
                this.showAxisLabelsFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool showPercentage {
            get {
                return this.showPercentageField;
            }
            set {
                this.showPercentageField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool showPercentageSpecified {
            get {
                return this.showPercentageFieldSpecified;
            }
            set {
                this.showPercentageFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool showTotal {
            get {
                return this.showTotalField;
            }
            set {
                this.showTotalField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool showTotalSpecified {
            get {
                return this.showTotalFieldSpecified;
            }
            set {
                this.showTotalFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool showValues {
            get {
                return this.showValuesField;
            }
            set {
                this.showValuesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool showValuesSpecified {
            get {
                return this.showValuesFieldSpecified;
            }
            set {
                this.showValuesFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public ReportChartSize size {
            get {
                return this.sizeField;
            }
            set {
                this.sizeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool sizeSpecified {
            get {
                return this.sizeFieldSpecified;
            }
            set {
                this.sizeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public double summaryAxisManualRangeEnd {
            get {
                return this.summaryAxisManualRangeEndField;
            }
            set {
                this.summaryAxisManualRangeEndField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool summaryAxisManualRangeEndSpecified {
            get {
                return this.summaryAxisManualRangeEndFieldSpecified;
            }
            set {
                this.summaryAxisManualRangeEndFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public double summaryAxisManualRangeStart {
            get {
                return this.summaryAxisManualRangeStartField;
            }
            set {
                this.summaryAxisManualRangeStartField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool summaryAxisManualRangeStartSpecified {
            get {
                return this.summaryAxisManualRangeStartFieldSpecified;
            }
            set {
                this.summaryAxisManualRangeStartFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public ChartRangeType summaryAxisRange {
            get {
                return this.summaryAxisRangeField;
            }
            set {
                this.summaryAxisRangeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool summaryAxisRangeSpecified {
            get {
                return this.summaryAxisRangeFieldSpecified;
            }
            set {
                this.summaryAxisRangeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string textColor {
            get {
                return this.textColorField;
            }
            set {
                this.textColorField = value;
            }
        }
        
        /// <remarks/>
        public int textSize {
            get {
                return this.textSizeField;
            }
            set {
                this.textSizeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool textSizeSpecified {
            get {
                return this.textSizeFieldSpecified;
            }
            set {
                this.textSizeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string title {
            get {
                return this.titleField;
            }
            set {
                this.titleField = value;
            }
        }
        
        /// <remarks/>
        public string titleColor {
            get {
                return this.titleColorField;
            }
            set {
                this.titleColorField = value;
            }
        }
        
        /// <remarks/>
        public int titleSize {
            get {
                return this.titleSizeField;
            }
            set {
                this.titleSizeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool titleSizeSpecified {
            get {
                return this.titleSizeFieldSpecified;
            }
            set {
                this.titleSizeFieldSpecified = value;
            }
        }
    }
}
