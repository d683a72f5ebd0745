#pragma warning disable 1591

namespace DataStore
{
    using System;
    using System.ComponentModel;
    using System.Data.Entity.Core.Objects.DataClasses;
    using System.Runtime.Serialization;
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [Serializable()]
    [DataContract(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="ObvoRiaModel", Name="Buddy")]
    public partial class Buddy : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new Buddy object.
        /// </summary>
        /// <param name="id">Initial value of the Id property.</param>
        /// <param name="buddy1">Initial value of the buddy1 property.</param>
        public static Buddy CreateBuddy(global::System.Int64 id, global::System.String buddy1)
        {
            Buddy buddy = new Buddy();
            buddy.Id = id;
            buddy.buddy1 = buddy1;
            return buddy;
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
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
        [DataMember()]
        public global::System.Nullable<global::System.Boolean> Is_Default_Phone
        {
            get
            {
                return _Is_Default_Phone;
            }
            set
            {
                OnIs_Default_PhoneChanging(value);
                ReportPropertyChanging("Is_Default_Phone");
                _Is_Default_Phone = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Is_Default_Phone");
                OnIs_Default_PhoneChanged();
            }
        }
        private global::System.Nullable<global::System.Boolean> _Is_Default_Phone;
        partial void OnIs_Default_PhoneChanging(global::System.Nullable<global::System.Boolean> value);
        partial void OnIs_Default_PhoneChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.Nullable<global::System.Boolean> Is_Default_IM
        {
            get
            {
                return _Is_Default_IM;
            }
            set
            {
                OnIs_Default_IMChanging(value);
                ReportPropertyChanging("Is_Default_IM");
                _Is_Default_IM = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Is_Default_IM");
                OnIs_Default_IMChanged();
            }
        }
        private global::System.Nullable<global::System.Boolean> _Is_Default_IM;
        partial void OnIs_Default_IMChanging(global::System.Nullable<global::System.Boolean> value);
        partial void OnIs_Default_IMChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.String buddy1
        {
            get
            {
                return _buddy1;
            }
            set
            {
                OnBuddyChanging(value);
                ReportPropertyChanging("buddy1");
                _buddy1 = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("buddy1");
                OnBuddyChanged();
            }
        }
        private global::System.String _buddy1;
        partial void OnBuddyChanging(global::System.String value);
        partial void OnBuddyChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.Byte[] Avatar
        {
            get
            {
                return StructuralObject.GetValidValue(_Avatar);
            }
            set
            {
                OnAvatarChanging(value);
                ReportPropertyChanging("Avatar");
                _Avatar = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Avatar");
                OnAvatarChanged();
            }
        }
        private global::System.Byte[] _Avatar;
        partial void OnAvatarChanging(global::System.Byte[] value);
        partial void OnAvatarChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.Nullable<global::System.Int64> Presence
        {
            get
            {
                return _Presence;
            }
            set
            {
                OnPresenceChanging(value);
                ReportPropertyChanging("Presence");
                _Presence = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Presence");
                OnPresenceChanged();
            }
        }
        private global::System.Nullable<global::System.Int64> _Presence;
        partial void OnPresenceChanging(global::System.Nullable<global::System.Int64> value);
        partial void OnPresenceChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String PresenceDescription
        {
            get
            {
                return _PresenceDescription;
            }
            set
            {
                OnPresenceDescriptionChanging(value);
                ReportPropertyChanging("PresenceDescription");
                _PresenceDescription = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("PresenceDescription");
                OnPresenceDescriptionChanged();
            }
        }
        private global::System.String _PresenceDescription;
        partial void OnPresenceDescriptionChanging(global::System.String value);
        partial void OnPresenceDescriptionChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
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
        #endregion
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ObvoRiaModel", "FK_Buddies_0", "Contacts")]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.Xml.Serialization.SoapIgnoreAttribute()]
        public Contact Contact
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Contact>("ObvoRiaModel.FK_Buddies_0", "Contacts").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Contact>("ObvoRiaModel.FK_Buddies_0", "Contacts").Value = value;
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
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Contact>("ObvoRiaModel.FK_Buddies_0", "Contacts");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Contact>("ObvoRiaModel.FK_Buddies_0", "Contacts", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ObvoRiaModel", "FK_Buddies_1", "Buddy_Types")]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.Xml.Serialization.SoapIgnoreAttribute()]
        public Buddy_Types Buddy_Types
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Buddy_Types>("ObvoRiaModel.FK_Buddies_1", "Buddy_Types").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Buddy_Types>("ObvoRiaModel.FK_Buddies_1", "Buddy_Types").Value = value;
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
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Buddy_Types>("ObvoRiaModel.FK_Buddies_1", "Buddy_Types");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Buddy_Types>("ObvoRiaModel.FK_Buddies_1", "Buddy_Types", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ObvoRiaModel", "FK_GChatParticipant_0_0", "GChatParticipant")]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.Xml.Serialization.SoapIgnoreAttribute()]
        public EntityCollection<GChatParticipant> GChatParticipants
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<GChatParticipant>("ObvoRiaModel.FK_GChatParticipant_0_0", "GChatParticipant");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<GChatParticipant>("ObvoRiaModel.FK_GChatParticipant_0_0", "GChatParticipant", value);
                }
            }
        }

        #endregion

        public Buddy() { }

        internal void Add(ObvoRiaEntities dataContext)
        {
            if (this.Is_Default_IM == null)
            {
                this.Is_Default_IM = false;
            }
            
            if (this.Is_Default_Phone == null)
            {
                this.Is_Default_Phone = false;
            }

            this.Presence = 2;
            dataContext.AddToBuddies(this);
        }

        internal void Update(ObvoRiaEntities dataContext)
        {
            var entityKey = dataContext.CreateEntityKey("Buddies", this);
            object entityDescriptor;



            if (dataContext.TryGetObjectByKey(entityKey, out entityDescriptor))
            {
                dataContext.ApplyCurrentValues(entityKey.EntitySetName, this);
            }

        }

        internal void Remove(ObvoRiaEntities dataContext)
        {
            dataContext.DeleteObject(this);
        }

        internal Buddy Copy()
        {
            return (Buddy)MemberwiseClone();
        }
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [Serializable()]
    [DataContract(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="ObvoRiaModel", Name="Buddy_Types")]
    public partial class Buddy_Types : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new Buddy_Types object.
        /// </summary>
        /// <param name="id">Initial value of the Id property.</param>
        /// <param name="buddy_Type_Title">Initial value of the Buddy_Type_Title property.</param>
        public static Buddy_Types CreateBuddy_Types(global::System.Int64 id, global::System.String buddy_Type_Title)
        {
            Buddy_Types buddy_Types = new Buddy_Types();
            buddy_Types.Id = id;
            buddy_Types.Buddy_Type_Title = buddy_Type_Title;
            return buddy_Types;
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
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
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.String Buddy_Type_Title
        {
            get
            {
                return _Buddy_Type_Title;
            }
            set
            {
                OnBuddy_Type_TitleChanging(value);
                ReportPropertyChanging("Buddy_Type_Title");
                _Buddy_Type_Title = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Buddy_Type_Title");
                OnBuddy_Type_TitleChanged();
            }
        }
        private global::System.String _Buddy_Type_Title;
        partial void OnBuddy_Type_TitleChanging(global::System.String value);
        partial void OnBuddy_Type_TitleChanged();
        #endregion
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ObvoRiaModel", "FK_Buddies_1", "Buddies")]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.Xml.Serialization.SoapIgnoreAttribute()]
        public EntityCollection<Buddy> Buddies
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Buddy>("ObvoRiaModel.FK_Buddies_1", "Buddies");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Buddy>("ObvoRiaModel.FK_Buddies_1", "Buddies", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ObvoRiaModel", "FK_History_1", "History")]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.Xml.Serialization.SoapIgnoreAttribute()]
        public EntityCollection<History> Histories
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<History>("ObvoRiaModel.FK_History_1", "History");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<History>("ObvoRiaModel.FK_History_1", "History", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ObvoRiaModel", "FK_GChatParticipant_1_0", "GChatParticipant")]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.Xml.Serialization.SoapIgnoreAttribute()]
        public EntityCollection<GChatParticipant> GChatParticipants
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<GChatParticipant>("ObvoRiaModel.FK_GChatParticipant_1_0", "GChatParticipant");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<GChatParticipant>("ObvoRiaModel.FK_GChatParticipant_1_0", "GChatParticipant", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ObvoRiaModel", "FK_Group_Chat_Participant_1_0", "Group_Chat_Participant")]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.Xml.Serialization.SoapIgnoreAttribute()]
        public EntityCollection<Group_Chat_Participant> Group_Chat_Participant
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Group_Chat_Participant>("ObvoRiaModel.FK_Group_Chat_Participant_1_0", "Group_Chat_Participant");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Group_Chat_Participant>("ObvoRiaModel.FK_Group_Chat_Participant_1_0", "Group_Chat_Participant", value);
                }
            }
        }
        #endregion


        public Buddy_Types() { }

        internal void Add(ObvoRiaEntities dataContext)
        {
            dataContext.AddToBuddy_Types(this);
        }

        internal void Update(ObvoRiaEntities dataContext)
        {
            var entityKey = dataContext.CreateEntityKey("Buddy_Types", this);
            object entityDescriptor;



            if (dataContext.TryGetObjectByKey(entityKey, out entityDescriptor))
            {
                dataContext.ApplyCurrentValues(entityKey.EntitySetName, this);
            }

        }

        internal void Remove(ObvoRiaEntities dataContext)
        {
            dataContext.DeleteObject(this);
        }
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [Serializable()]
    [DataContract(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="ObvoRiaModel", Name="Categories_Type")]
    public partial class Categories_Type : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new Categories_Type object.
        /// </summary>
        /// <param name="id">Initial value of the id property.</param>
        public static Categories_Type CreateCategories_Type(global::System.Int64 id)
        {
            Categories_Type categories_Type = new Categories_Type();
            categories_Type.id = id;
            return categories_Type;
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public global::System.Int64 id
        {
            get
            {
                return _id;
            }
            set
            {
                if (_id != value)
                {
                    OnidChanging(value);
                    ReportPropertyChanging("id");
                    _id = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("id");
                    OnidChanged();
                }
            }
        }
    private global::System.Int64 _id;
        partial void OnidChanging(global::System.Int64 value);
        partial void OnidChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String Type_Title
        {
            get
            {
                return _Type_Title;
            }
            set
            {
                OnType_TitleChanging(value);
                ReportPropertyChanging("Type_Title");
                _Type_Title = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Type_Title");
                OnType_TitleChanged();
            }
        }
        private global::System.String _Type_Title;
        partial void OnType_TitleChanging(global::System.String value);
        partial void OnType_TitleChanged();
        #endregion
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ObvoRiaModel", "FK_Categories_0", "Categories")]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.Xml.Serialization.SoapIgnoreAttribute()]
        public EntityCollection<Category> Categories
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Category>("ObvoRiaModel.FK_Categories_0", "Categories");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Category>("ObvoRiaModel.FK_Categories_0", "Categories", value);
                }
            }
        }

        #endregion

        public Categories_Type()
        {
        }

        internal void Add(ObvoRiaEntities dataContext)
        {
            dataContext.AddToCategories_Type(this);
        }

        internal void Update(ObvoRiaEntities dataContext)
        {
            var entityKey = dataContext.CreateEntityKey("Categories_Type", this);
            object entityDescriptor;

            if (dataContext.TryGetObjectByKey(entityKey, out entityDescriptor))
            {
                dataContext.ApplyCurrentValues(entityKey.EntitySetName, this);
            }

        }

        internal void Remove(ObvoRiaEntities dataContext)
        {
            dataContext.DeleteObject(this);
        }
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [Serializable()]
    [DataContract(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="ObvoRiaModel", Name="Category")]
    public partial class Category : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new Category object.
        /// </summary>
        /// <param name="id">Initial value of the Id property.</param>
        /// <param name="category_Title">Initial value of the Category_Title property.</param>
        public static Category CreateCategory(global::System.Int64 id, global::System.String category_Title)
        {
            Category category = new Category();
            category.Id = id;
            category.Category_Title = category_Title;
            return category;
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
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
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.String Category_Title
        {
            get
            {
                return _Category_Title;
            }
            set
            {
                OnCategory_TitleChanging(value);
                ReportPropertyChanging("Category_Title");
                _Category_Title = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Category_Title");
                OnCategory_TitleChanged();
            }
        }
        private global::System.String _Category_Title;
        partial void OnCategory_TitleChanging(global::System.String value);
        partial void OnCategory_TitleChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String onlineAddressBookId
        {
            get
            {
                return _onlineAddressBookId;
            }
            set
            {
                OnonlineAddressBookIdChanging(value);
                ReportPropertyChanging("onlineAddressBookId");
                _onlineAddressBookId = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("onlineAddressBookId");
                OnonlineAddressBookIdChanged();
            }
        }
        private global::System.String _onlineAddressBookId;
        partial void OnonlineAddressBookIdChanging(global::System.String value);
        partial void OnonlineAddressBookIdChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.Nullable<global::System.DateTime> LastUpdate
        {
            get
            {
                return _LastUpdate;
            }
            set
            {
                OnLastUpdateChanging(value);
                ReportPropertyChanging("LastUpdate");
                _LastUpdate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("LastUpdate");
                OnLastUpdateChanged();
            }
        }
        private global::System.Nullable<global::System.DateTime> _LastUpdate;
        partial void OnLastUpdateChanging(global::System.Nullable<global::System.DateTime> value);
        partial void OnLastUpdateChanged();
        #endregion
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ObvoRiaModel", "FK_Categories_0", "Categories_Type")]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.Xml.Serialization.SoapIgnoreAttribute()]
        public Categories_Type Categories_Type
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Categories_Type>("ObvoRiaModel.FK_Categories_0", "Categories_Type").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Categories_Type>("ObvoRiaModel.FK_Categories_0", "Categories_Type").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Categories_Type> Categories_TypeReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Categories_Type>("ObvoRiaModel.FK_Categories_0", "Categories_Type");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Categories_Type>("ObvoRiaModel.FK_Categories_0", "Categories_Type", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ObvoRiaModel", "FK_Contacts_0", "Contacts")]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.Xml.Serialization.SoapIgnoreAttribute()]
        public EntityCollection<Contact> Contacts
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Contact>("ObvoRiaModel.FK_Contacts_0", "Contacts");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Contact>("ObvoRiaModel.FK_Contacts_0", "Contacts", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ObvoRiaModel", "FK_MarkedContacts_0_0", "MarkedContact")]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.Xml.Serialization.SoapIgnoreAttribute()]
        public EntityCollection<MarkedContact> MarkedContacts
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<MarkedContact>("ObvoRiaModel.FK_MarkedContacts_0_0", "MarkedContact");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<MarkedContact>("ObvoRiaModel.FK_MarkedContacts_0_0", "MarkedContact", value);
                }
            }
        }
        #endregion

        public Category()
        {
        }

        internal void Add(ObvoRiaEntities dataContext)
        {
            if (this.Categories_Type == null) 
            {
                this.Categories_Type = DataStore.Operations.ContactListMethods.Instance.GetCategoryTypes(
                    dataContext, DataStore.Operations.CategoryType.local);
            }

            dataContext.AddToCategories(this);
        }

        internal void Update(ObvoRiaEntities dataContext)
        {
            var entityKey = dataContext.CreateEntityKey("Categories", this);
            object entityDescriptor;



            if (dataContext.TryGetObjectByKey(entityKey, out entityDescriptor))
            {
                dataContext.ApplyCurrentValues(entityKey.EntitySetName, this);
            }

        }

        internal void Remove(ObvoRiaEntities dataContext)
        {
            dataContext.DeleteObject(this);
        }
    }
}
#pragma warning restore 1591
