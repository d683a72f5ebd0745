using System;
using System.Data.Entity.Core.Objects;
using System.Data.Entity.Core.Objects.DataClasses;
using System.Data.Entity.Core.EntityClient;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Runtime.Serialization;

[assembly: EdmSchemaAttribute()]
namespace DataStore
{
    #region Entities
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="ObvoRiaModel", Name="History")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class History : EntityObject
    {
        #region Factory Methods
        
        /// <summary>
        /// Create a new History object.
        /// </summary>
        /// <param name="id">Initial value of the Id property.</param>
        public static History CreateHistory(global::System.Int64 id)
        {
            History history = new History();
            history.Id = id;
            return history;
        }
        #endregion
        #region Primitive Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int64 Id
        {
            get
            {
                return _Id;
            }
            set
            {
                if (_Id != value)
                {
                    OnIdChanging(value);
                    ReportPropertyChanging("Id");
                    _Id = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("Id");
                    OnIdChanged();
                }
            }
        }
        private global::System.Int64 _Id;
        partial void OnIdChanging(global::System.Int64 value);
        partial void OnIdChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Account
        {
            get
            {
                return _Account;
            }
            set
            {
                OnAccountChanging(value);
                ReportPropertyChanging("Account");
                _Account = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Account");
                OnAccountChanged();
            }
        }
        private global::System.String _Account;
        partial void OnAccountChanging(global::System.String value);
        partial void OnAccountChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Event_Type
        {
            get
            {
                return _Event_Type;
            }
            set
            {
                OnEvent_TypeChanging(value);
                ReportPropertyChanging("Event_Type");
                _Event_Type = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Event_Type");
                OnEvent_TypeChanged();
            }
        }
        private global::System.String _Event_Type;
        partial void OnEvent_TypeChanging(global::System.String value);
        partial void OnEvent_TypeChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Event_Status
        {
            get
            {
                return _Event_Status;
            }
            set
            {
                OnEvent_StatusChanging(value);
                ReportPropertyChanging("Event_Status");
                _Event_Status = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Event_Status");
                OnEvent_StatusChanged();
            }
        }
        private global::System.String _Event_Status;
        partial void OnEvent_StatusChanging(global::System.String value);
        partial void OnEvent_StatusChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Remote_Party_Id
        {
            get
            {
                return _Remote_Party_Id;
            }
            set
            {
                OnRemote_Party_IdChanging(value);
                ReportPropertyChanging("Remote_Party_Id");
                _Remote_Party_Id = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Remote_Party_Id");
                OnRemote_Party_IdChanged();
            }
        }
        private global::System.String _Remote_Party_Id;
        partial void OnRemote_Party_IdChanging(global::System.String value);
        partial void OnRemote_Party_IdChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> Event_Time
        {
            get
            {
                return _Event_Time;
            }
            set
            {
                OnEvent_TimeChanging(value);
                ReportPropertyChanging("Event_Time");
                _Event_Time = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Event_Time");
                OnEvent_TimeChanged();
            }
        }
        private Nullable<global::System.DateTime> _Event_Time;
        partial void OnEvent_TimeChanging(Nullable<global::System.DateTime> value);
        partial void OnEvent_TimeChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int64> Duration
        {
            get
            {
                return _Duration;
            }
            set
            {
                OnDurationChanging(value);
                ReportPropertyChanging("Duration");
                _Duration = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Duration");
                OnDurationChanged();
            }
        }
        private Nullable<global::System.Int64> _Duration;
        partial void OnDurationChanging(Nullable<global::System.Int64> value);
        partial void OnDurationChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Text
        {
            get
            {
                return _Text;
            }
            set
            {
                OnTextChanging(value);
                ReportPropertyChanging("Text");
                _Text = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Text");
                OnTextChanged();
            }
        }
        private global::System.String _Text;
        partial void OnTextChanging(global::System.String value);
        partial void OnTextChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Boolean> Sync
        {
            get
            {
                return _Sync;
            }
            set
            {
                OnSyncChanging(value);
                ReportPropertyChanging("Sync");
                _Sync = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Sync");
                OnSyncChanged();
            }
        }
        private Nullable<global::System.Boolean> _Sync;
        partial void OnSyncChanging(Nullable<global::System.Boolean> value);
        partial void OnSyncChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String record_path
        {
            get
            {
                return _record_path;
            }
            set
            {
                Onrecord_pathChanging(value);
                ReportPropertyChanging("record_path");
                _record_path = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("record_path");
                Onrecord_pathChanged();
            }
        }
        private global::System.String _record_path;
        partial void Onrecord_pathChanging(global::System.String value);
        partial void Onrecord_pathChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Boolean> NeedSync
        {
            get
            {
                return _NeedSync;
            }
            set
            {
                OnNeedSyncChanging(value);
                ReportPropertyChanging("NeedSync");
                _NeedSync = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("NeedSync");
                OnNeedSyncChanged();
            }
        }
        private Nullable<global::System.Boolean> _NeedSync;
        partial void OnNeedSyncChanging(Nullable<global::System.Boolean> value);
        partial void OnNeedSyncChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Guid
        {
            get
            {
                return _Guid;
            }
            set
            {
                OnGuidChanging(value);
                ReportPropertyChanging("Guid");
                _Guid = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Guid");
                OnGuidChanged();
            }
        }
        private global::System.String _Guid;
        partial void OnGuidChanging(global::System.String value);
        partial void OnGuidChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Boolean> IsSecure
        {
            get
            {
                return _IsSecure;
            }
            set
            {
                OnIsSecureChanging(value);
                ReportPropertyChanging("IsSecure");
                _IsSecure = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IsSecure");
                OnIsSecureChanged();
            }
        }
        private Nullable<global::System.Boolean> _IsSecure;
        partial void OnIsSecureChanging(Nullable<global::System.Boolean> value);
        partial void OnIsSecureChanged();

        #endregion
    
        #region Navigation Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ObvoRiaModel", "FK_History_1", "Buddy_Types")]
        public Buddy_Types Buddy_Types
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Buddy_Types>("ObvoRiaModel.FK_History_1", "Buddy_Types").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Buddy_Types>("ObvoRiaModel.FK_History_1", "Buddy_Types").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Buddy_Types> Buddy_TypesReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Buddy_Types>("ObvoRiaModel.FK_History_1", "Buddy_Types");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Buddy_Types>("ObvoRiaModel.FK_History_1", "Buddy_Types", value);
                }
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ObvoRiaModel", "FK_History_0", "Contacts")]
        public Contact Contact
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Contact>("ObvoRiaModel.FK_History_0", "Contacts").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Contact>("ObvoRiaModel.FK_History_0", "Contacts").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Contact> ContactReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Contact>("ObvoRiaModel.FK_History_0", "Contacts");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Contact>("ObvoRiaModel.FK_History_0", "Contacts", value);
                }
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ObvoRiaModel", "FK_HistorySynchQueue_1", "HistorySynchQueue")]
        public EntityCollection<HistorySynchQueue> HistorySynchQueues
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<HistorySynchQueue>("ObvoRiaModel.FK_HistorySynchQueue_1", "HistorySynchQueue");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<HistorySynchQueue>("ObvoRiaModel.FK_HistorySynchQueue_1", "HistorySynchQueue", value);
                }
            }
        }

        #endregion
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="ObvoRiaModel", Name="HistorySynchQueue")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class HistorySynchQueue : EntityObject
    {
        #region Factory Methods
        
        /// <summary>
        /// Create a new HistorySynchQueue object.
        /// </summary>
        /// <param name="id">Initial value of the Id property.</param>
        public static HistorySynchQueue CreateHistorySynchQueue(global::System.Int64 id)
        {
            HistorySynchQueue historySynchQueue = new HistorySynchQueue();
            historySynchQueue.Id = id;
            return historySynchQueue;
        }
        #endregion
        #region Primitive Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int64 Id
        {
            get
            {
                return _Id;
            }
            set
            {
                if (_Id != value)
                {
                    OnIdChanging(value);
                    ReportPropertyChanging("Id");
                    _Id = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("Id");
                    OnIdChanged();
                }
            }
        }
        private global::System.Int64 _Id;
        partial void OnIdChanging(global::System.Int64 value);
        partial void OnIdChanged();

        #endregion
    
        #region Navigation Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ObvoRiaModel", "FK_HistorySynchQueue_1", "History")]
        public History History
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<History>("ObvoRiaModel.FK_HistorySynchQueue_1", "History").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<History>("ObvoRiaModel.FK_HistorySynchQueue_1", "History").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<History> HistoryReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<History>("ObvoRiaModel.FK_HistorySynchQueue_1", "History");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<History>("ObvoRiaModel.FK_HistorySynchQueue_1", "History", value);
                }
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ObvoRiaModel", "FK_HistorySynchQueue_0", "SynchronizerType")]
        public SynchronizerType SynchronizerType
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SynchronizerType>("ObvoRiaModel.FK_HistorySynchQueue_0", "SynchronizerType").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SynchronizerType>("ObvoRiaModel.FK_HistorySynchQueue_0", "SynchronizerType").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<SynchronizerType> SynchronizerTypeReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SynchronizerType>("ObvoRiaModel.FK_HistorySynchQueue_0", "SynchronizerType");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<SynchronizerType>("ObvoRiaModel.FK_HistorySynchQueue_0", "SynchronizerType", value);
                }
            }
        }

        #endregion
    }

    #endregion
    
}
