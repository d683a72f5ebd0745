/*
 * Holds the content of a post to be published, made of message text, image path, posting time and
 * privacy setting, as an Entity Framework entity tracked by an ObjectContext. Each scalar setter
 * reports the change to the context around the write. String columns are passed to SetValidValue
 * as not nullable. ScheduledPosts reaches the ScheduledPost rows linked through
 * FK_ScheduledPost_0_0, whose other end is ScheduledPost.PostInfo.
 */
using System;
using System.Data.Entity.Core.EntityClient;
using System.Data.Entity.Core.Objects;
using System.Data.Entity.Core.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace DataStore
{
    [Serializable()]
    [DataContract(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="ObvoRiaModel", Name="PostInfo")]
    public class PostInfo : EntityObject
    {
        /// <summary>
        /// All five parameters map to non-nullable columns, so each must be supplied, and a null
        /// message, image path or privacy string throws from its setter. The returned entity
        /// belongs to no context and has no schedule entries.
        /// </summary>
        public static PostInfo CreatePostInfo(global::System.Int64 id, global::System.String message, global::System.String imageFilePath, global::System.DateTime timeToPost, global::System.String privacy)
        {
            PostInfo postInfo = new PostInfo();
            postInfo.Id = id;
            postInfo.Message = message;
            postInfo.ImageFilePath = imageFilePath;
            postInfo.TimeToPost = timeToPost;
            postInfo.Privacy = privacy;
            return postInfo;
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
                // Only a different Id is reported, so setting the same key again leaves change
                // tracking untouched.
                if (_Id != value)
                {
                    ReportPropertyChanging("Id");
                    _Id = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("Id");
                }
            }
        }
        private global::System.String _Message;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.String Message
        {
            get
            {
                return _Message;
            }
            set
            {
                ReportPropertyChanging("Message");
                // This is a required column: null is rejected, but an empty string passes.
                _Message = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Message");
            }
        }
        private global::System.String _ImageFilePath;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.String ImageFilePath
        {
            get
            {
                return _ImageFilePath;
            }
            set
            {
                ReportPropertyChanging("ImageFilePath");
                // Also required: null throws, and any other string, including an empty one, is
                // stored as given.
                _ImageFilePath = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("ImageFilePath");
            }
        }
        private global::System.DateTime _TimeToPost;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.DateTime TimeToPost
        {
            get
            {
                return _TimeToPost;
            }
            set
            {
                ReportPropertyChanging("TimeToPost");
                // DateTime is a value type, so SetValidValue has nothing to reject, and the value
                // is stored together with its Kind.
                _TimeToPost = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TimeToPost");
            }
        }
        private global::System.String _Privacy;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.String Privacy
        {
            get
            {
                return _Privacy;
            }
            set
            {
                ReportPropertyChanging("Privacy");
                // Required like the other strings; this setter enforces no fixed set of privacy
                // values.
                _Privacy = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Privacy");
            }
        }
    
        [EdmRelationshipNavigationPropertyAttribute("ObvoRiaModel", "FK_ScheduledPost_0_0", "ScheduledPost")]
        [DataMember()]
        [XmlIgnore]
        [SoapIgnore]
        public EntityCollection<ScheduledPost> ScheduledPosts
        {
            get
            {
                // Returns the live collection for this side of FK_ScheduledPost_0_0. Adding a
                // ScheduledPost to it sets that post's PostInfo through the RelationshipManager.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ScheduledPost>("ObvoRiaModel.FK_ScheduledPost_0_0", "ScheduledPost");
            }
            set
            {
                // Null is ignored, so this setter cannot detach the collection; only a non-null
                // collection is bound to this end.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ScheduledPost>("ObvoRiaModel.FK_ScheduledPost_0_0", "ScheduledPost", value);
                }
            }
        }
    }
}
