#pragma warning disable 1591

namespace DataStore
{
    #region Entities
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Entity.Core.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="ObvoRiaModel", Name="MarkedContact")]
    [global::System.Serializable()]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    public partial class MarkedContact : global::System.Data.Entity.Core.Objects.DataClasses.EntityObject
    {
        #region Primitive Properties
    
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public long Id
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
                    _Id = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("Id");
                    OnIdChanged();
                }
            }
        }
        private long _Id;
        partial void OnIdChanging(long value);
        partial void OnIdChanged();
    
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CategoryName
        {
            get
            {
                return _CategoryName;
            }
            set
            {
                OnCategoryNameChanging(value);
                ReportPropertyChanging("CategoryName");
                _CategoryName = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("CategoryName");
                OnCategoryNameChanged();
            }
        }
        private string _CategoryName;
        partial void OnCategoryNameChanging(string value);
        partial void OnCategoryNameChanged();

        #endregion
    
    
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.Xml.Serialization.SoapIgnore]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ObvoRiaModel", "FK_MarkedContacts_0_0", "Category")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Category Category
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Category>("ObvoRiaModel.FK_MarkedContacts_0_0", "Category").Value;
            }
            set
            {
                ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Category>("ObvoRiaModel.FK_MarkedContacts_0_0", "Category").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityReference<Category> CategoryReference
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Category>("ObvoRiaModel.FK_MarkedContacts_0_0", "Category");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Category>("ObvoRiaModel.FK_MarkedContacts_0_0", "Category", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.Xml.Serialization.SoapIgnore]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ObvoRiaModel", "FK_MarkedContacts_1_0", "Contact")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Contact Contact
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Contact>("ObvoRiaModel.FK_MarkedContacts_1_0", "Contact").Value;
            }
            set
            {
                ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Contact>("ObvoRiaModel.FK_MarkedContacts_1_0", "Contact").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityReference<Contact> ContactReference
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Contact>("ObvoRiaModel.FK_MarkedContacts_1_0", "Contact");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Contact>("ObvoRiaModel.FK_MarkedContacts_1_0", "Contact", value);
                }
            }
        }

        #endregion
        #region Factory Method
    
        /// <summary>
        /// Create a new MarkedContact object.
        /// </summary>
        /// <param name="id">Initial value of the Id property.</param>
        public static MarkedContact CreateMarkedContact(long id)
        {
            MarkedContact markedContact = new MarkedContact();
            markedContact.Id = id;
            return markedContact;
        }

        #endregion
        #region Extension Methods

        internal void Add(ObvoRiaEntities dataContext)
        {
            dataContext.AddToMarkedContacts(this);
        }

        internal void Update(ObvoRiaEntities dataContext)
        {
            var key = dataContext.CreateEntityKey("MarkedContacts", this);
            object originalItem;
            if (dataContext.TryGetObjectByKey(key, out originalItem))
            {
                dataContext.ApplyCurrentValues(key.EntitySetName, this);
            }
        }

        internal void Remove(ObvoRiaEntities dataContext)
        {
            dataContext.DeleteObject(this);
        }
        #endregion
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Entity.Core.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="ObvoRiaModel", Name="SynchronizerType")]
    [global::System.Serializable()]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    public partial class SynchronizerType : global::System.Data.Entity.Core.Objects.DataClasses.EntityObject
    {
        #region Primitive Properties
    
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public long Id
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
                    _Id = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("Id");
                    OnIdChanged();
                }
            }
        }
        private long _Id;
        partial void OnIdChanging(long value);
        partial void OnIdChanged();
    
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string SyncronizerTypeName
        {
            get
            {
                return _SyncronizerTypeName;
            }
            set
            {
                OnSyncronizerTypeNameChanging(value);
                ReportPropertyChanging("SyncronizerTypeName");
                _SyncronizerTypeName = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("SyncronizerTypeName");
                OnSyncronizerTypeNameChanged();
            }
        }
        private string _SyncronizerTypeName;
        partial void OnSyncronizerTypeNameChanging(string value);
        partial void OnSyncronizerTypeNameChanged();

        #endregion
    
    
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.Xml.Serialization.SoapIgnore]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ObvoRiaModel", "FK_HistorySynchQueue_0", "HistorySynchQueue")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityCollection<HistorySynchQueue> HistorySynchQueues
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<HistorySynchQueue>("ObvoRiaModel.FK_HistorySynchQueue_0", "HistorySynchQueue");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<HistorySynchQueue>("ObvoRiaModel.FK_HistorySynchQueue_0", "HistorySynchQueue", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.Xml.Serialization.SoapIgnore]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ObvoRiaModel", "FK_GChatHistorySynchQueue_0_0", "GChatHistorySynchQueue")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityCollection<GChatHistorySynchQueue> GChatHistorySynchQueues
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<GChatHistorySynchQueue>("ObvoRiaModel.FK_GChatHistorySynchQueue_0_0", "GChatHistorySynchQueue");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<GChatHistorySynchQueue>("ObvoRiaModel.FK_GChatHistorySynchQueue_0_0", "GChatHistorySynchQueue", value);
                }
            }
        }

        #endregion
        #region Factory Method
    
        /// <summary>
        /// Create a new SynchronizerType object.
        /// </summary>
        /// <param name="id">Initial value of the Id property.</param>
        /// <param name="syncronizerTypeName">Initial value of the SyncronizerTypeName property.</param>
        public static SynchronizerType CreateSynchronizerType(long id, global::System.String syncronizerTypeName)
        {
            SynchronizerType synchronizerType = new SynchronizerType();
            synchronizerType.Id = id;
            synchronizerType.SyncronizerTypeName = syncronizerTypeName;
            return synchronizerType;
        }

        #endregion
        #region Extension Methods

        internal void Add(ObvoRiaEntities dataContext)
        {
            dataContext.AddToSynchronizerTypes(this);
        }

        internal void Update(ObvoRiaEntities dataContext)
        {
            var key = dataContext.CreateEntityKey("SynchronizerTypes", this);
            object originalItem;
            if (dataContext.TryGetObjectByKey(key, out originalItem))
            {
                dataContext.ApplyCurrentValues(key.EntitySetName, this);
            }
        }

        internal void Remove(ObvoRiaEntities dataContext)
        {
            dataContext.DeleteObject(this);
        }
        #endregion
    }

    #endregion
    
}
