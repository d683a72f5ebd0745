/*
 * Represents one member of a group chat as an entity tracked by an Entity Framework ObjectContext.
 * Buddy is the member's required value and Display_Name an optional label, and both setters report
 * changes to the context before and after the write. Two many-to-one links tie the member to its
 * chat (FK_Group_Chat_Participant_0_0) and to a Buddy_Types row (FK_Group_Chat_Participant_1_0),
 * and each link is exposed twice. The plain property reads or writes the related entity, while the
 * ...Reference property exposes the EntityReference itself. Both use the same relationship and
 * role strings, so they always see the same link.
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
    [EdmEntityTypeAttribute(NamespaceName="ObvoRiaModel", Name="Group_Chat_Participant")]
    public class Group_Chat_Participant : EntityObject
    {
        /// <summary>
        /// Fills only the key and Buddy, the non-nullable columns. Display_Name and both links stay
        /// unset until the caller assigns them.
        /// </summary>
        public static Group_Chat_Participant CreateGroup_Chat_Participant(global::System.Int64 id, global::System.String buddy)
        {
            Group_Chat_Participant group_Chat_Participant = new Group_Chat_Participant();
            group_Chat_Participant.Id = id;
            group_Chat_Participant.Buddy = buddy;
            return group_Chat_Participant;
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
                // The comparison means that re-assigning the current key sends no change
                // notifications to the context.
                if (_Id != value)
                {
                    ReportPropertyChanging("Id");
                    _Id = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("Id");
                }
            }
        }
        private global::System.String _Buddy;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.String Buddy
        {
            get
            {
                return _Buddy;
            }
            set
            {
                ReportPropertyChanging("Buddy");
                // false marks Buddy as required, so a null value is rejected with an exception,
                // while an empty string is stored as given.
                _Buddy = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Buddy");
            }
        }
        private global::System.String _Display_Name;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String Display_Name
        {
            get
            {
                return _Display_Name;
            }
            set
            {
                ReportPropertyChanging("Display_Name");
                // true allows null, matching IsNullable=true on the mapping, so a participant may
                // have no display name.
                _Display_Name = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Display_Name");
            }
        }
    
        [EdmRelationshipNavigationPropertyAttribute("ObvoRiaModel", "FK_Group_Chat_Participant_1_0", "Buddy_Types")]
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        public Buddy_Types Buddy_Types
        {
            get
            {
                // Reading Value gives null until the Buddy_Types row is attached or loaded.
                // Writing Value sets the link, or clears it when the value is null.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Buddy_Types>("ObvoRiaModel.FK_Group_Chat_Participant_1_0", "Buddy_Types").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Buddy_Types>("ObvoRiaModel.FK_Group_Chat_Participant_1_0", "Buddy_Types").Value = value;
            }
        }

        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Buddy_Types> Buddy_TypesReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Buddy_Types>("ObvoRiaModel.FK_Group_Chat_Participant_1_0", "Buddy_Types");
            }
            set
            {
                // Null is ignored. A non-null EntityReference is bound to this entity's end of
                // FK_Group_Chat_Participant_1_0.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Buddy_Types>("ObvoRiaModel.FK_Group_Chat_Participant_1_0", "Buddy_Types", value);
                }
            }
        }
        [EdmRelationshipNavigationPropertyAttribute("ObvoRiaModel", "FK_Group_Chat_Participant_0_0", "Group_Chat_Name")]
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        public Group_Chat_Name Group_Chat_Name
        {
            get
            {
                // This is the single-valued end of the association that
                // Group_Chat_Name.Group_Chat_Participant exposes as a collection. The
                // RelationshipManager keeps both ends in step, so setting the chat here also
                // changes which chat's collection holds this participant.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Group_Chat_Name>("ObvoRiaModel.FK_Group_Chat_Participant_0_0", "Group_Chat_Name").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Group_Chat_Name>("ObvoRiaModel.FK_Group_Chat_Participant_0_0", "Group_Chat_Name").Value = value;
            }
        }

        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Group_Chat_Name> Group_Chat_NameReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Group_Chat_Name>("ObvoRiaModel.FK_Group_Chat_Participant_0_0", "Group_Chat_Name");
            }
            set
            {
                // Ignoring null keeps the existing reference object; only a non-null one replaces
                // it.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Group_Chat_Name>("ObvoRiaModel.FK_Group_Chat_Participant_0_0", "Group_Chat_Name", value);
                }
            }
        }
    }
}
