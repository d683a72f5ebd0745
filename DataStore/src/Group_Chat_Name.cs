/*
 * Maps one group chat row of the ObvoRiaModel entity model to an Entity Framework object tracked
 * by an ObjectContext. Scalar setters wrap each write in ReportPropertyChanging and
 * ReportPropertyChanged so the context records the change. The navigation properties read and
 * write related entities through this entity's RelationshipManager: a collection of
 * Group_Chat_Participant rows over FK_Group_Chat_Participant_0_0, and one GChatHistory over
 * FK_Group_Chat_Name_0_0. IsReference on the data contract keeps object identity during
 * serialization, so the participants' back-references to this chat do not loop.
 */
using System;
using System.ComponentModel;
using System.Data.Entity.Core.EntityClient;
using System.Data.Entity.Core.Objects;
using System.Data.Entity.Core.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace DataStore
{
    [Serializable()]
    [DataContract(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="ObvoRiaModel", Name="Group_Chat_Name")]
    public class Group_Chat_Name : EntityObject
    {
        /// <summary>
        /// Builds a detached entity with only the two non-nullable columns filled. Both values go
        /// through the property setters, so a null name throws here rather than when the entity is
        /// saved.
        /// </summary>
        public static Group_Chat_Name CreateGroup_Chat_Name(global::System.Int64 id, global::System.String name)
        {
            Group_Chat_Name group_Chat_Name = new Group_Chat_Name();
            group_Chat_Name.Id = id;
            group_Chat_Name.Name = name;
            return group_Chat_Name;
        }
        private global::System.Int64 _Id;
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
                // A change is reported only when the value actually differs, so assigning the same
                // Id again raises no notifications for this key property.
                if (_Id != value)
                {
                    ReportPropertyChanging("Id");
                    _Id = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("Id");
                }
            }
        }
        private global::System.String _Name;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.String Name
        {
            get
            {
                return _Name;
            }
            set
            {
                ReportPropertyChanging("Name");
                // Passing false marks the column as required, so SetValidValue rejects null with
                // an exception. Unlike Id, this change is reported even when the new name equals
                // the old one.
                _Name = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Name");
            }
        }
    
        [EdmRelationshipNavigationPropertyAttribute("ObvoRiaModel", "FK_Group_Chat_Participant_0_0", "Group_Chat_Participant")]
        [DataMember()]
        [XmlIgnore]
        [SoapIgnore]
        public EntityCollection<Group_Chat_Participant> Group_Chat_Participant
        {
            get
            {
                // The relationship name and target role must match the model's association
                // exactly. The same name appears on Group_Chat_Participant.Group_Chat_Name, which
                // is the single-valued end of this one-to-many link.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Group_Chat_Participant>("ObvoRiaModel.FK_Group_Chat_Participant_0_0", "Group_Chat_Participant");
            }
            set
            {
                // A null assignment is ignored and the existing collection stays in place. A
                // non-null collection is bound as this entity's end of the relationship.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Group_Chat_Participant>("ObvoRiaModel.FK_Group_Chat_Participant_0_0", "Group_Chat_Participant", value);
                }
            }
        }
    
        [EdmRelationshipNavigationPropertyAttribute("ObvoRiaModel", "FK_Group_Chat_Name_0_0", "GChatHistory")]
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        public GChatHistory GChatHistory
        {
            get
            {
                // Value is null when no GChatHistory is linked or it has not been loaded.
                // Assigning null through the setter clears the link.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<GChatHistory>("ObvoRiaModel.FK_Group_Chat_Name_0_0", "GChatHistory").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<GChatHistory>("ObvoRiaModel.FK_Group_Chat_Name_0_0", "GChatHistory").Value = value;
            }
        }

        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<GChatHistory> GChatHistoryReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<GChatHistory>("ObvoRiaModel.FK_Group_Chat_Name_0_0", "GChatHistory");
            }
            set
            {
                // As with the participant collection, null is ignored. The reference object can
                // therefore be replaced through this setter but not removed.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<GChatHistory>("ObvoRiaModel.FK_Group_Chat_Name_0_0", "GChatHistory", value);
                }
            }
        }
    }
}
