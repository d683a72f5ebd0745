/*
 * Records one scheduled publication of a PostInfo for a profile, as an Entity Framework entity
 * with change tracking. GuidProfile and Status are required, while AccountType, GroupName and
 * Reason may be null. Each setter reports the change to the context before and after storing the
 * validated value. PostInfo and PostInfoReference both resolve the same many-to-one link,
 * FK_ScheduledPost_0_0, through the RelationshipManager. The first gives the related entity; the
 * second gives the EntityReference used to load or bind it.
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
    [EdmEntityTypeAttribute(NamespaceName="ObvoRiaModel", Name="ScheduledPost")]
    public class ScheduledPost : EntityObject
    {
        /// <summary>
        /// Sets the key and the two required columns; the nullable columns and the PostInfo link
        /// are left for the caller.
        /// </summary>
        public static ScheduledPost CreateScheduledPost(global::System.Int64 id, global::System.String guidProfile, global::System.Int32 status)
        {
            ScheduledPost scheduledPost = new ScheduledPost();
            scheduledPost.Id = id;
            scheduledPost.GuidProfile = guidProfile;
            scheduledPost.Status = status;
            return scheduledPost;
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
                // The equality check means a repeated assignment of the same key raises no change
                // notifications.
                if (_Id != value)
                {
                    ReportPropertyChanging("Id");
                    _Id = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("Id");
                }
            }
        }
        private global::System.String _AccountType;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String AccountType
        {
            get
            {
                return _AccountType;
            }
            set
            {
                ReportPropertyChanging("AccountType");
                // true allows null, matching IsNullable=true on the mapping.
                _AccountType = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("AccountType");
            }
        }
        private global::System.String _GuidProfile;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.String GuidProfile
        {
            get
            {
                return _GuidProfile;
            }
            set
            {
                ReportPropertyChanging("GuidProfile");
                // Passing false makes a null value fail with an exception; no format check is
                // applied to the string.
                _GuidProfile = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("GuidProfile");
            }
        }
        private global::System.String _GroupName;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String GroupName
        {
            get
            {
                return _GroupName;
            }
            set
            {
                ReportPropertyChanging("GroupName");
                // Optional: null is accepted and stored.
                _GroupName = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("GroupName");
            }
        }
        private global::System.Int32 _Status;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.Int32 Status
        {
            get
            {
                return _Status;
            }
            set
            {
                ReportPropertyChanging("Status");
                // Status is an int, so SetValidValue returns it unchanged and any Int32 value is
                // accepted.
                _Status = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Status");
            }
        }
        private global::System.String _Reason;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String Reason
        {
            get
            {
                return _Reason;
            }
            set
            {
                ReportPropertyChanging("Reason");
                // Optional text; null is accepted.
                _Reason = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Reason");
            }
        }
        [EdmRelationshipNavigationPropertyAttribute("ObvoRiaModel", "FK_ScheduledPost_0_0", "PostInfo")]
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        public PostInfo PostInfo
        {
            get
            {
                // Value is null when no PostInfo is linked or it has not been loaded through
                // PostInfoReference.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<PostInfo>("ObvoRiaModel.FK_ScheduledPost_0_0", "PostInfo").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<PostInfo>("ObvoRiaModel.FK_ScheduledPost_0_0", "PostInfo").Value = value;
            }
        }

        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<PostInfo> PostInfoReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<PostInfo>("ObvoRiaModel.FK_ScheduledPost_0_0", "PostInfo");
            }
            set
            {
                // A null EntityReference is ignored; a non-null one is bound as this entity's end
                // of FK_ScheduledPost_0_0.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<PostInfo>("ObvoRiaModel.FK_ScheduledPost_0_0", "PostInfo", value);
                }
            }
        }
    }
}
