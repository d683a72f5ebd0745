/*
 * Maps the ContactListView entity of the ObvoRiaModel onto a change-tracked object with seven
 * scalar columns: category id, title and type id, contact id, display name, history flag and
 * contact status. Every property follows one pattern: the setter skips equal values, runs the
 * optional Changing hook, tells Entity Framework the property is about to change, validates and
 * stores the value, reports the change, then runs the Changed hook. The static factory fills all
 * seven columns through those setters, so new objects get the same validation and notifications as
 * later edits.
 */
namespace DataStore
{
    using System;
    using System.ComponentModel;
    using System.Data.Entity.Core.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    [Serializable()]
    [DataContract(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="ObvoRiaModel", Name="ContactListView")]
    public partial class ContactListView: EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new ContactListView object.
        /// </summary>
        /// <param name="categoryId">Initial value of the CategoryId property.</param>
        /// <param name="categoryTitle">Initial value of the CategoryTitle property.</param>
        /// <param name="contactId">Initial value of the ContactId property.</param>
        /// <param name="displayName">Initial value of the DisplayName property.</param>
        /// <param name="saveHistory">Initial value of the SaveHistory property.</param>
        /// <param name="categoryTypeId">Initial value of the CategoryTypeId property.</param>
        /// <param name="contactStatus">Initial value of the ContactStatus property.</param>
        public static ContactListView CreateContactListView(global::System.Int64 categoryId, global::System.String categoryTitle, global::System.Int64 contactId, global::System.String displayName, global::System.Boolean saveHistory, global::System.Int64 categoryTypeId, global::System.Int64 contactStatus)
        {
            // Assignment goes through the public setters, not the fields. A value equal to the
            // field default is therefore skipped by the change check. For example, categoryId 0
            // leaves CategoryId at 0 with no change report, and a null categoryTitle is never
            // validated because _CategoryTitle already starts null.
            ContactListView contactListView = new ContactListView();
            contactListView.CategoryId = categoryId;
            contactListView.CategoryTitle = categoryTitle;
            contactListView.ContactId = contactId;
            contactListView.DisplayName = displayName;
            contactListView.SaveHistory = saveHistory;
            contactListView.CategoryTypeId = categoryTypeId;
            contactListView.ContactStatus = contactStatus;
            return contactListView;
        }

        #endregion

        #region Primitive Properties
    
        /// <summary>
        /// Every column in this entity carries EntityKeyProperty=true, so the whole row forms the
        /// entity's identity. On an attached entity that is not in the Added state,
        /// ReportPropertyChanging rejects a change to any key member.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public global::System.Int64 CategoryId
        {
            get
            {
                return _CategoryId;
            }
            set
            {
                // Assigning the current value returns here with no hooks and no notifications.
                // Repeated assignments of one id therefore never mark the entity modified.
                if (_CategoryId != value)
                {
                    // The order matters because the Changing hook sees the old field value and the
                    // new argument. ReportPropertyChanging must come before the field write so
                    // Entity Framework can capture the original value, and ReportPropertyChanged
                    // must come after it.
                    OnCategoryIdChanging(value);
                    ReportPropertyChanging("CategoryId");
                    _CategoryId = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("CategoryId");
                    OnCategoryIdChanged();
                }
            }
        }
        private global::System.Int64 _CategoryId;
        /// <summary>
        /// These are hooks for another part of this partial class. If no part implements them, the
        /// compiler removes the calls, and the setter only raises the Entity Framework reports.
        /// </summary>
        partial void OnCategoryIdChanging(global::System.Int64 value);
        partial void OnCategoryIdChanged();
    
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public global::System.String CategoryTitle
        {
            get
            {
                return _CategoryTitle;
            }
            set
            {
                if (_CategoryTitle != value)
                {
                    OnCategoryTitleChanging(value);
                    ReportPropertyChanging("CategoryTitle");
                    // Passing false declares the column non-nullable, so a null here throws.
                    // Because of the guard above, null only reaches this call when the current
                    // title is non-null. For example, setting null on a title of "A" throws, but
                    // setting null on a fresh object does nothing.
                    _CategoryTitle = StructuralObject.SetValidValue(value, false);
                    ReportPropertyChanged("CategoryTitle");
                    OnCategoryTitleChanged();
                }
            }
        }
        private global::System.String _CategoryTitle;
        partial void OnCategoryTitleChanging(global::System.String value);
        partial void OnCategoryTitleChanged();
    
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public global::System.Int64 ContactId
        {
            get
            {
                return _ContactId;
            }
            set
            {
                if (_ContactId != value)
                {
                    OnContactIdChanging(value);
                    ReportPropertyChanging("ContactId");
                    _ContactId = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ContactId");
                    OnContactIdChanged();
                }
            }
        }
        private global::System.Int64 _ContactId;
        partial void OnContactIdChanging(global::System.Int64 value);
        partial void OnContactIdChanged();
    
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public global::System.String DisplayName
        {
            get
            {
                return _DisplayName;
            }
            set
            {
                // The string comparison is ordinal value equality, so only different text triggers
                // the hooks. The same non-null rule as for CategoryTitle applies.
                if (_DisplayName != value)
                {
                    OnDisplayNameChanging(value);
                    ReportPropertyChanging("DisplayName");
                    _DisplayName = StructuralObject.SetValidValue(value, false);
                    ReportPropertyChanged("DisplayName");
                    OnDisplayNameChanged();
                }
            }
        }
        private global::System.String _DisplayName;
        partial void OnDisplayNameChanging(global::System.String value);
        partial void OnDisplayNameChanged();
    
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public global::System.Boolean SaveHistory
        {
            get
            {
                return _SaveHistory;
            }
            set
            {
                // The field defaults to false, so setting false on a fresh object reports nothing.
                if (_SaveHistory != value)
                {
                    OnSaveHistoryChanging(value);
                    ReportPropertyChanging("SaveHistory");
                    _SaveHistory = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("SaveHistory");
                    OnSaveHistoryChanged();
                }
            }
        }
        private global::System.Boolean _SaveHistory;
        partial void OnSaveHistoryChanging(global::System.Boolean value);
        partial void OnSaveHistoryChanged();
    
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public global::System.Int64 CategoryTypeId
        {
            get
            {
                return _CategoryTypeId;
            }
            set
            {
                if (_CategoryTypeId != value)
                {
                    OnCategoryTypeIdChanging(value);
                    ReportPropertyChanging("CategoryTypeId");
                    _CategoryTypeId = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("CategoryTypeId");
                    OnCategoryTypeIdChanged();
                }
            }
        }
        private global::System.Int64 _CategoryTypeId;
        partial void OnCategoryTypeIdChanging(global::System.Int64 value);
        partial void OnCategoryTypeIdChanged();
    
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public global::System.Int64 ContactStatus
        {
            get
            {
                return _ContactStatus;
            }
            set
            {
                if (_ContactStatus != value)
                {
                    OnContactStatusChanging(value);
                    ReportPropertyChanging("ContactStatus");
                    _ContactStatus = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ContactStatus");
                    OnContactStatusChanged();
                }
            }
        }
        private global::System.Int64 _ContactStatus;
        partial void OnContactStatusChanging(global::System.Int64 value);
        partial void OnContactStatusChanged();

        #endregion

    
    }
}
