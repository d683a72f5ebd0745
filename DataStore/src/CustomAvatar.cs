/*
 * Maps the CustomAvatar entity: a key Id, a required Avatar byte array, and a navigation to the
 * related Contact through the FK_CustomAvatars_0 relationship. Scalar setters report changes to
 * Entity Framework around each field write. The Contact properties read and replace the related
 * end through the entity's RelationshipManager rather than storing a field.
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
    [EdmEntityTypeAttribute(NamespaceName="ObvoRiaModel", Name="CustomAvatar")]
    public partial class CustomAvatar: EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new CustomAvatar object.
        /// </summary>
        /// <param name="id">Initial value of the Id property.</param>
        /// <param name="avatar">Initial value of the Avatar property.</param>
        public static CustomAvatar CreateCustomAvatar(global::System.Int64 id, global::System.Byte[] avatar)
        {
            // Avatar is assigned through its setter, so a null avatar throws here instead of
            // producing an object with an empty image.
            CustomAvatar customAvatar = new CustomAvatar();
            customAvatar.Id = id;
            customAvatar.Avatar = avatar;
            return customAvatar;
        }

        #endregion

        #region Primitive Properties
    
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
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
        /// Avatar is not part of the key, so it can be changed on a tracked entity without
        /// affecting its identity.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.Byte[] Avatar
        {
            get
            {
                return StructuralObject.GetValidValue(_Avatar);
            }
            set
            {
                // Unlike Id, this setter has no equality check. Every assignment, even of the same
                // array, runs the hooks and reports a change.
                OnAvatarChanging(value);
                ReportPropertyChanging("Avatar");
                // The false argument makes null invalid for this column, so assigning null throws
                // before the field is overwritten.
                _Avatar = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Avatar");
                OnAvatarChanged();
            }
        }
        private global::System.Byte[] _Avatar;
        partial void OnAvatarChanging(global::System.Byte[] value);
        partial void OnAvatarChanged();

        #endregion

    
        #region Navigation Properties
    
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationPropertyAttribute("ObvoRiaModel", "FK_CustomAvatars_0", "Contact")]
        public Contact Contact
        {
            get
            {
                // Value is null when no Contact is attached to this end of the relationship.
                // Setting the Contact property replaces the related entity in that reference.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Contact>("ObvoRiaModel.FK_CustomAvatars_0", "Contact").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Contact>("ObvoRiaModel.FK_CustomAvatars_0", "Contact").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMember()]
        public EntityReference<Contact> ContactReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Contact>("ObvoRiaModel.FK_CustomAvatars_0", "Contact");
            }
            set
            {
                // A null reference is ignored and leaves the current one in place. A non-null one
                // is installed as this entity's reference for the FK_CustomAvatars_0 relationship.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Contact>("ObvoRiaModel.FK_CustomAvatars_0", "Contact", value);
                }
            }
        }

        #endregion

    }
}
