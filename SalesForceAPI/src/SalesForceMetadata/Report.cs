#pragma warning disable 1591

namespace SalesForceAPI.SalesForceMetadata {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.sforce.com/2006/04/metadata")]
    public class Report : Metadata {
        
        private ReportAggregate[] aggregatesField;
        
        private Report[] blockField;
        
        private ReportBlockInfo blockInfoField;
        
        private ReportBucketField[] bucketsField;
        
        private ReportChart chartField;
        
        private ReportColorRange[] colorRangesField;
        
        private ReportColumn[] columnsField;
        
        private ReportCrossFilter[] crossFiltersField;
        
        private CurrencyIsoCode currencyField;
        
        private bool currencyFieldSpecified;
        
        private string descriptionField;
        
        private string divisionField;
        
        private ReportFilter filterField;
        
        private ReportFormat formatField;
        
        private ReportGrouping[] groupingsAcrossField;
        
        private ReportGrouping[] groupingsDownField;
        
        private string nameField;
        
        private ReportParam[] paramsField;
        
        private string reportTypeField;
        
        private string roleHierarchyFilterField;
        
        private int rowLimitField;
        
        private bool rowLimitFieldSpecified;
        
        private string scopeField;
        
        private bool showDetailsField;
        
        private bool showDetailsFieldSpecified;
        
        private string sortColumnField;
        
        private SortOrder sortOrderField;
        
        private bool sortOrderFieldSpecified;
        
        private string territoryHierarchyFilterField;
        
        private ReportTimeFrameFilter timeFrameFilterField;
        
        private string userFilterField;

        [System.Xml.Serialization.XmlElementAttribute("aggregates")]
        public ReportAggregate[] aggregates {
            get {
                return this.aggregatesField;
            }
            set {
                this.aggregatesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("block")]
        public Report[] block {
            get {
                return this.blockField;
            }
            set {
                this.blockField = value;
            }
        }
        
        public ReportBlockInfo blockInfo {
            get {
                return this.blockInfoField;
            }
            set {
                this.blockInfoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("buckets")]
        public ReportBucketField[] buckets {
            get {
                return this.bucketsField;
            }
            set {
                this.bucketsField = value;
            }
        }
        
        public ReportChart chart {
            get {
                return this.chartField;
            }
            set {
                this.chartField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("colorRanges")]
        public ReportColorRange[] colorRanges {
            get {
                return this.colorRangesField;
            }
            set {
                this.colorRangesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("columns")]
        public ReportColumn[] columns {
            get {
                return this.columnsField;
            }
            set {
                this.columnsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("crossFilters")]
        public ReportCrossFilter[] crossFilters {
            get {
                return this.crossFiltersField;
            }
            set {
                this.crossFiltersField = value;
            }
        }
        
        public CurrencyIsoCode currency {
            get {
                return this.currencyField;
            }
            set {
                this.currencyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool currencySpecified {
            get {
                return this.currencyFieldSpecified;
            }
            set {
                this.currencyFieldSpecified = value;
            }
        }
        
        public string description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        public string division {
            get {
                return this.divisionField;
            }
            set {
                this.divisionField = value;
            }
        }
        
        public ReportFilter filter {
            get {
                return this.filterField;
            }
            set {
                this.filterField = value;
            }
        }
        
        public ReportFormat format {
            get {
                return this.formatField;
            }
            set {
                this.formatField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("groupingsAcross")]
        public ReportGrouping[] groupingsAcross {
            get {
                return this.groupingsAcrossField;
            }
            set {
                this.groupingsAcrossField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("groupingsDown")]
        public ReportGrouping[] groupingsDown {
            get {
                return this.groupingsDownField;
            }
            set {
                this.groupingsDownField = value;
            }
        }
        
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("params")]
        public ReportParam[] @params {
            get {
                return this.paramsField;
            }
            set {
                this.paramsField = value;
            }
        }
        
        public string reportType {
            get {
                return this.reportTypeField;
            }
            set {
                this.reportTypeField = value;
            }
        }
        
        public string roleHierarchyFilter {
            get {
                return this.roleHierarchyFilterField;
            }
            set {
                this.roleHierarchyFilterField = value;
            }
        }
        
        public int rowLimit {
            get {
                return this.rowLimitField;
            }
            set {
                this.rowLimitField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool rowLimitSpecified {
            get {
                return this.rowLimitFieldSpecified;
            }
            set {
                this.rowLimitFieldSpecified = value;
            }
        }
        
        public string scope {
            get {
                return this.scopeField;
            }
            set {
                this.scopeField = value;
            }
        }
        
        public bool showDetails {
            get {
                return this.showDetailsField;
            }
            set {
                this.showDetailsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool showDetailsSpecified {
            get {
                return this.showDetailsFieldSpecified;
            }
            set {
                this.showDetailsFieldSpecified = value;
            }
        }
        
        public string sortColumn {
            get {
                return this.sortColumnField;
            }
            set {
                this.sortColumnField = value;
            }
        }
        
        public SortOrder sortOrder {
            get {
                return this.sortOrderField;
            }
            set {
                this.sortOrderField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool sortOrderSpecified {
            get {
                return this.sortOrderFieldSpecified;
            }
            set {
                this.sortOrderFieldSpecified = value;
            }
        }
        
        public string territoryHierarchyFilter {
            get {
                return this.territoryHierarchyFilterField;
            }
            set {
                this.territoryHierarchyFilterField = value;
            }
        }
        
        public ReportTimeFrameFilter timeFrameFilter {
            get {
                return this.timeFrameFilterField;
            }
            set {
                this.timeFrameFilterField = value;
            }
        }
        
        public string userFilter {
            get {
                return this.userFilterField;
            }
            set {
                this.userFilterField = value;
            }
        }
    }
}

#pragma warning restore 1591
