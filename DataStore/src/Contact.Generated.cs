/*
 * Holds one contact record as an Entity Framework entity. Scalar values live in private backing
 * fields, and each setter passes the new value through StructuralObject.SetValidValue between
 * ReportPropertyChanging and ReportPropertyChanged, so the change tracker sees both the old and
 * the new value. Relationship properties keep no field of their own; they resolve through the
 * IEntityWithRelationships relationship manager, using a relationship name and a target role name.
 * Id and Display_Name are the two values marked non-nullable, and CreateContact in the other part
 * of this partial class fills exactly those two.
 */
using System;
using System.ComponentModel;
using System.Data.Entity.Core.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace DataStore
{
    /// <summary>
    /// Strongly-typed object for ObvoRiaModel.Contact.
    /// </summary>
    public partial class Contact
    {
        /// <summary>
        /// Gets or sets the Id value for a particular entity instance.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = true, IsNullable = false)]
        [DataMemberAttribute()]
        public global::System.Int64 Id
        {
            // Returns the backing field directly. Id is marked as the entity key.
            get
            {
                return this._Id;
            }
            set
            {
                // Id is the only setter here that compares before reporting. Assigning the current
                // key is therefore a no-op with no change events. Every other setter raises both
                // events even when the value is identical.
                if (this._Id != value)
                {
                    // The string must match the property name exactly, because Entity Framework
                    // uses it to find the member. Changing must be reported before the write so
                    // the tracker can capture the original value.
                    this.ReportPropertyChanging("Id");
                    // For a long, SetValidValue returns the value unchanged; the call keeps the
                    // same shape as the other setters.
                    this._Id = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("Id");
                }
            }
        }
        /// <summary>
        /// Starts at 0 until assigned, for example by CreateContact.
        /// </summary>
        private global::System.Int64 _Id;

        /// <summary>
        /// Gets or sets the First_Name value for a particular entity instance.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public global::System.String First_Name
        {
            get
            {
                return this._First_Name;
            }
            // The same setter shape is used by Last_Name, Company, Department, Office, Title,
            // Profession, the three address properties, Country and idgroupwise. None of them
            // compares first, so writing "Ann" over "Ann" still raises both notifications.
            set
            {
                this.ReportPropertyChanging("First_Name");
                // Passing true permits null, so assigning null clears the first name instead of
                // throwing.
                this._First_Name = StructuralObject.SetValidValue(value, true);
                // Changed is reported only after the field holds the new value, so a listener that
                // reads First_Name sees the update.
                this.ReportPropertyChanged("First_Name");
            }
        }
        /// <summary>
        /// Null on a new instance; the column is declared nullable.
        /// </summary>
        private global::System.String _First_Name;

        /// <summary>
        /// Gets or sets the Last_Name value for a particular entity instance.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public global::System.String Last_Name
        {
            get
            {
                return this._Last_Name;
            }
            set
            {
                this.ReportPropertyChanging("Last_Name");
                // Same nullable pattern as First_Name; null is stored as given.
                this._Last_Name = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Last_Name");
            }
        }
        private global::System.String _Last_Name;

        /// <summary>
        /// Gets or sets the Display_Name value for a particular entity instance.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        [DataMemberAttribute()]
        public global::System.String Display_Name
        {
            get
            {
                return this._Display_Name;
            }
            set
            {
                this.ReportPropertyChanging("Display_Name");
                // Passing false makes the value required. On null, SetValidValue throws after
                // Changing has already been reported but before the field is written, so
                // _Display_Name keeps its old value.
                this._Display_Name = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("Display_Name");
            }
        }
        /// <summary>
        /// A freshly constructed Contact holds null here until the setter or CreateContact assigns
        /// a value; only the setter enforces non-null.
        /// </summary>
        private global::System.String _Display_Name;

        /// <summary>
        /// Gets or sets the Birthday value for a particular entity instance.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> Birthday
        {
            get
            {
                return this._Birthday;
            }
            set
            {
                this.ReportPropertyChanging("Birthday");
                // The Nullable<DateTime> overload passes the value through unchanged, including
                // null, which leaves the date unset.
                this._Birthday = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Birthday");
            }
        }
        private Nullable<global::System.DateTime> _Birthday;

        /// <summary>
        /// Gets or sets the Company value for a particular entity instance.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public global::System.String Company
        {
            get
            {
                return this._Company;
            }
            set
            {
                this.ReportPropertyChanging("Company");
                // Any string, including an empty one, is stored as given; only null is checked,
                // and null is allowed.
                this._Company = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Company");
            }
        }
        private global::System.String _Company;

        /// <summary>
        /// Gets or sets the Department value for a particular entity instance.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public global::System.String Department
        {
            get
            {
                return this._Department;
            }
            set
            {
                this.ReportPropertyChanging("Department");
                // Same nullable string pattern; no length or format check happens at this point.
                this._Department = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Department");
            }
        }
        private global::System.String _Department;

        /// <summary>
        /// Gets or sets the Office value for a particular entity instance.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public global::System.String Office
        {
            get
            {
                return this._Office;
            }
            set
            {
                this.ReportPropertyChanging("Office");
                // Same nullable string pattern as Company.
                this._Office = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Office");
            }
        }
        private global::System.String _Office;

        /// <summary>
        /// Gets or sets the Title value for a particular entity instance.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public global::System.String Title
        {
            get
            {
                return this._Title;
            }
            set
            {
                this.ReportPropertyChanging("Title");
                // Same nullable string pattern; the reported name "Title" must stay identical to
                // the property name.
                this._Title = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Title");
            }
        }
        private global::System.String _Title;

        /// <summary>
        /// Gets or sets the Profession value for a particular entity instance.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public global::System.String Profession
        {
            get
            {
                return this._Profession;
            }
            set
            {
                this.ReportPropertyChanging("Profession");
                // Same nullable string pattern as Company.
                this._Profession = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Profession");
            }
        }
        private global::System.String _Profession;

        /// <summary>
        /// Gets or sets the Home_Address value for a particular entity instance.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public global::System.String Home_Address
        {
            get
            {
                return this._Home_Address;
            }
            set
            {
                this.ReportPropertyChanging("Home_Address");
                // The address is kept as a single string. Passing true accepts null, and no
                // parsing or splitting happens here.
                this._Home_Address = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Home_Address");
            }
        }
        private global::System.String _Home_Address;

        /// <summary>
        /// Gets or sets the Business_Address value for a particular entity instance.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public global::System.String Business_Address
        {
            get
            {
                return this._Business_Address;
            }
            set
            {
                this.ReportPropertyChanging("Business_Address");
                // Same single-string, nullable pattern as Home_Address.
                this._Business_Address = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Business_Address");
            }
        }
        private global::System.String _Business_Address;

        /// <summary>
        /// Gets or sets the Other_Address value for a particular entity instance.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public global::System.String Other_Address
        {
            get
            {
                return this._Other_Address;
            }
            set
            {
                this.ReportPropertyChanging("Other_Address");
                // Same single-string, nullable pattern as Home_Address.
                this._Other_Address = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Other_Address");
            }
        }
        private global::System.String _Other_Address;

        /// <summary>
        /// Gets or sets the Country value for a particular entity instance.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public global::System.String Country
        {
            get
            {
                return this._Country;
            }
            set
            {
                this.ReportPropertyChanging("Country");
                // Same nullable string pattern; the value is stored without any lookup or
                // normalization.
                this._Country = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Country");
            }
        }
        private global::System.String _Country;

        /// <summary>
        /// Gets or sets the Save_History value for a particular entity instance.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Boolean> Save_History
        {
            get
            {
                return this._Save_History;
            }
            // A Nullable<bool> holds three states (true, false and null), and null stays distinct
            // from false for any caller that tests the value.
            set
            {
                this.ReportPropertyChanging("Save_History");
                this._Save_History = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Save_History");
            }
        }
        /// <summary>
        /// Null on a new instance, so code that needs a plain bool must decide how to treat null.
        /// </summary>
        private Nullable<global::System.Boolean> _Save_History;

        /// <summary>
        /// Gets or sets the Avatar value for a particular entity instance.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public global::System.Byte[] Avatar
        {
            get
            {
                // For byte arrays, GetValidValue returns a copy. Changing bytes in the returned
                // array does not alter the stored avatar; to change it, assign a new array through
                // the setter. Each read allocates a fresh copy, which adds up for large images.
                return StructuralObject.GetValidValue(this._Avatar);
            }
            set
            {
                this.ReportPropertyChanging("Avatar");
                // Passing true allows null, which clears the avatar.
                this._Avatar = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Avatar");
            }
        }
        private global::System.Byte[] _Avatar;

        /// <summary>
        /// Gets or sets the isonline value for a particular entity instance.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Boolean> isonline
        {
            get
            {
                return this._isonline;
            }
            set
            {
                this.ReportPropertyChanging("isonline");
                // Same three-state boolean pattern as Save_History; null passes through unchanged.
                this._isonline = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("isonline");
            }
        }
        private Nullable<global::System.Boolean> _isonline;

        /// <summary>
        /// Gets or sets the gwContactUpdated value for a particular entity instance.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Boolean> gwContactUpdated
        {
            get
            {
                return this._gwContactUpdated;
            }
            set
            {
                this.ReportPropertyChanging("gwContactUpdated");
                // Same three-state boolean pattern as Save_History.
                this._gwContactUpdated = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("gwContactUpdated");
            }
        }
        private Nullable<global::System.Boolean> _gwContactUpdated;

        /// <summary>
        /// Gets or sets the idgroupwise value for a particular entity instance.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public global::System.String idgroupwise
        {
            get
            {
                return this._idgroupwise;
            }
            set
            {
                this.ReportPropertyChanging("idgroupwise");
                // Same nullable string pattern as Company; the value is stored as given.
                this._idgroupwise = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("idgroupwise");
            }
        }
        private global::System.String _idgroupwise;

        /// <summary>
        /// Gets or sets the IgnoreBuddyAvatar value for a particular entity instance.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Boolean> IgnoreBuddyAvatar
        {
            get
            {
                return this._IgnoreBuddyAvatar;
            }
            set
            {
                this.ReportPropertyChanging("IgnoreBuddyAvatar");
                // Same three-state boolean pattern as Save_History; null is kept and is not turned
                // into false.
                this._IgnoreBuddyAvatar = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("IgnoreBuddyAvatar");
            }
        }
        private Nullable<global::System.Boolean> _IgnoreBuddyAvatar;

        /// <summary>
        /// Gets or sets the ContactMarker value for a particular entity instance.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public global::System.Int32 ContactMarker
        {
            get
            {
                return this._ContactMarker;
            }
            set
            {
                this.ReportPropertyChanging("ContactMarker");
                // The field is a plain Int32, so it cannot hold null and defaults to 0 on a new
                // instance.
                this._ContactMarker = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ContactMarker");
            }
        }
        private global::System.Int32 _ContactMarker;

        #region Navigation Properties
    
        /// <summary>
        /// Each get asks the relationship manager for the collection named by relationship
        /// "ObvoRiaModel.FK_Buddies_0" and role "Buddies". These strings must match the model, or
        /// the lookup fails at run time. XmlIgnore and SoapIgnore keep the collection out of XML
        /// and SOAP output, while DataMember keeps it in data-contract serialization.
        /// </summary>
        [EdmRelationshipNavigationPropertyAttribute("ObvoRiaModel", "FK_Buddies_0", "Buddies")]
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        public EntityCollection<Buddy> Buddies
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Buddy>("ObvoRiaModel.FK_Buddies_0", "Buddies");
            }
            set
            {
                // Null is ignored, so this setter can never detach the collection. A non-null
                // collection goes to InitializeRelatedCollection, which is how a collection
                // supplied from outside, such as one built by deserialization, gets attached.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Buddy>("ObvoRiaModel.FK_Buddies_0", "Buddies", value);
                }
            }
        }
    
        /// <summary>
        /// Category and CategoryReference use the same relationship and role, so both read and
        /// write the same single link.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ObvoRiaModel", "FK_Contacts_0", "Categories")]
        public Category Category
        {
            get
            {
                // Returns the Value of the related reference, which is null when no category is
                // linked or loaded.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Category>("ObvoRiaModel.FK_Contacts_0", "Categories").Value;
            }
            // Unlike the collection setters, this one accepts null; assigning null sets the
            // reference Value to null and clears the link.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Category>("ObvoRiaModel.FK_Contacts_0", "Categories").Value = value;
            }
        }

        /// <summary>
        /// Exposes the EntityReference object itself rather than the Category, so callers can work
        /// with the reference directly. Browsable(false) hides it from designer property grids.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Category> CategoryReference
        {
            get
            {
                // Returns the same reference object that the Category getter reads Value from.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Category>("ObvoRiaModel.FK_Contacts_0", "Categories");
            }
            set
            {
                // As in the collection setters, null is ignored and a non-null reference is passed
                // to InitializeRelatedReference.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Category>("ObvoRiaModel.FK_Contacts_0", "Categories", value);
                }
            }
        }
    
        /// <summary>
        /// The property is named Histories, but the role string is "History". The role and
        /// relationship names come from the model, not from the property name, so renaming the
        /// property must leave these strings alone.
        /// </summary>
        [EdmRelationshipNavigationPropertyAttribute("ObvoRiaModel", "FK_History_0", "History")]
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        public EntityCollection<History> Histories
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<History>("ObvoRiaModel.FK_History_0", "History");
            }
            set
            {
                // Null is ignored, as with Buddies.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<History>("ObvoRiaModel.FK_History_0", "History", value);
                }
            }
        }
    
        /// <summary>
        /// Same collection pattern as Buddies, under relationship "ObvoRiaModel.FK_CustomAvatars_0"
        /// and role "CustomAvatar".
        /// </summary>
        [EdmRelationshipNavigationPropertyAttribute("ObvoRiaModel", "FK_CustomAvatars_0", "CustomAvatar")]
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        public EntityCollection<CustomAvatar> CustomAvatars
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<CustomAvatar>("ObvoRiaModel.FK_CustomAvatars_0", "CustomAvatar");
            }
            set
            {
                // Null is ignored; a non-null collection is handed to the relationship manager.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<CustomAvatar>("ObvoRiaModel.FK_CustomAvatars_0", "CustomAvatar", value);
                }
            }
        }
    
        /// <summary>
        /// Same collection pattern as Buddies, under relationship
        /// "ObvoRiaModel.FK_MarkedContacts_1_0" and role "MarkedContact".
        /// </summary>
        [EdmRelationshipNavigationPropertyAttribute("ObvoRiaModel", "FK_MarkedContacts_1_0", "MarkedContact")]
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        public EntityCollection<MarkedContact> MarkedContacts
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<MarkedContact>("ObvoRiaModel.FK_MarkedContacts_1_0", "MarkedContact");
            }
            set
            {
                // Null is ignored, so assigning null leaves the existing collection in place.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<MarkedContact>("ObvoRiaModel.FK_MarkedContacts_1_0", "MarkedContact", value);
                }
            }
        }

        #endregion
    }
}
