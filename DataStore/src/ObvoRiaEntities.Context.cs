/*
 * Provides the Entity Framework ObjectContext for the SQLite-backed ObvoRiaModel, exposing
 * twenty-one entity sets such as contacts, histories, avatars, posts and group chat tables. A
 * static constructor installs the provider configuration once, before any instance exists. Each
 * constructor then binds to the default container ObvoRiaEntities, either through a named
 * configuration entry, a raw connection string or an existing EntityConnection. Each entity set is
 * created lazily on first access and cached in its own field for the life of the context. The
 * AddTo methods queue new entities under the matching set name for insertion on SaveChanges.
 */
namespace DataStore
{
    using System.Data.Entity;
    using System.Data.Entity.Core.EntityClient;
    using System.Data.Entity.Core.Metadata.Edm;
    using System.Data.Entity.Core.Objects;
    using System.Data.Entity.Core.Objects.DataClasses;

    
    public class ObvoRiaEntities : ObjectContext
    {
        // The store starts here: EF gets the SQLite provider from SQLiteConfiguration before any context opens.
        static ObvoRiaEntities()
        {
            // As a static constructor, this runs once per application domain before the first
            // instance is created or any static member is used, so every constructor below sees
            // this configuration.
            DbConfiguration.SetConfiguration(new SQLiteConfiguration());
        }

        /// <summary>
        /// "name=ObvoRiaEntities" looks up a connection string of that name in the application
        /// configuration, so this overload fails if no such entry exists.
        /// </summary>
        public ObvoRiaEntities()
            : base("name=ObvoRiaEntities", "ObvoRiaEntities")
        {

        }
    
        /// <summary>
        /// The string can be a full EntityClient connection string, such as
        /// Constants.DefaultConnectionString, which names the DataModel metadata resources and the
        /// SQLite data source file.
        /// </summary>
        public ObvoRiaEntities(string connectionString)
            : base(connectionString, "ObvoRiaEntities")
        {
    
        }
    
        /// <summary>
        /// This uses a connection the caller has already built. The second argument sets the
        /// default container name, so set names like "Buddies" resolve without a container prefix.
        /// </summary>
        public ObvoRiaEntities(EntityConnection connection)
            : base(connection, "ObvoRiaEntities")
        {
    
        }
    
        /// <summary>
        /// These cache fields stay null until their property is first read, and they belong to this
        /// context instance only.
        /// </summary>
        private ObjectSet<Buddy> _Buddies;
        private ObjectSet<Buddy_Types> _Buddy_Types;
        private ObjectSet<Category> _Categories;
        private ObjectSet<Categories_Type> _Categories_Type;
        private ObjectSet<Contact> _Contacts;
        private ObjectSet<History> _Histories;
        private ObjectSet<ContactListView> _ContactListView;
        private ObjectSet<FreeModeLimits> _FreeModeLimits;
        private ObjectSet<CustomAvatar> _CustomAvatars;
        private ObjectSet<HistorySynchQueue> _HistorySynchQueues;
        private ObjectSet<SynchronizerType> _SynchronizerTypes;
        private ObjectSet<MarkedContact> _MarkedContacts;
        private ObjectSet<PostInfo> _PostInfoes;
        private ObjectSet<ScheduledPost> _ScheduledPosts;
        private ObjectSet<PriorityType> _PriorityTypes;
        private ObjectSet<GChatHistory> _GChatHistories;
        private ObjectSet<GChatMessage> _GChatMessages;
        private ObjectSet<GChatParticipant> _GChatParticipants;
        private ObjectSet<Group_Chat_Name> _Group_Chat_Name;
        private ObjectSet<Group_Chat_Participant> _Group_Chat_Participant;
        private ObjectSet<GChatHistorySynchQueue> _GChatHistorySynchQueues;
    
        /// <summary>
        /// The null-coalescing assignment creates the ObjectSet on the first read and returns that
        /// same stored instance on every later read. The string must match the entity set name in
        /// the model, or CreateObjectSet throws.
        /// </summary>
        public ObjectSet<Buddy> Buddies
        {
            get  { return _Buddies  ?? (_Buddies = CreateObjectSet<Buddy>("Buddies")); }
        }

        public ObjectSet<Buddy_Types> Buddy_Types
        {
            get  { return _Buddy_Types  ?? (_Buddy_Types = CreateObjectSet<Buddy_Types>("Buddy_Types")); }
        }

        public ObjectSet<Category> Categories
        {
            get  { return _Categories  ?? (_Categories = CreateObjectSet<Category>("Categories")); }
        }

        public ObjectSet<Categories_Type> Categories_Type
        {
            get  { return _Categories_Type  ?? (_Categories_Type = CreateObjectSet<Categories_Type>("Categories_Type")); }
        }

        public ObjectSet<Contact> Contacts
        {
            get  { return _Contacts  ?? (_Contacts = CreateObjectSet<Contact>("Contacts")); }
        }

        public ObjectSet<History> Histories
        {
            get  { return _Histories  ?? (_Histories = CreateObjectSet<History>("Histories")); }
        }

        public ObjectSet<ContactListView> ContactListView
        {
            get  { return _ContactListView  ?? (_ContactListView = CreateObjectSet<ContactListView>("ContactListView")); }
        }

        public ObjectSet<FreeModeLimits> FreeModeLimits
        {
            get  { return _FreeModeLimits  ?? (_FreeModeLimits = CreateObjectSet<FreeModeLimits>("FreeModeLimits")); }
        }

        public ObjectSet<CustomAvatar> CustomAvatars
        {
            get  { return _CustomAvatars  ?? (_CustomAvatars = CreateObjectSet<CustomAvatar>("CustomAvatars")); }
        }

        public ObjectSet<HistorySynchQueue> HistorySynchQueues
        {
            get  { return _HistorySynchQueues  ?? (_HistorySynchQueues = CreateObjectSet<HistorySynchQueue>("HistorySynchQueues")); }
        }

        public ObjectSet<SynchronizerType> SynchronizerTypes
        {
            get  { return _SynchronizerTypes  ?? (_SynchronizerTypes = CreateObjectSet<SynchronizerType>("SynchronizerTypes")); }
        }

        public ObjectSet<MarkedContact> MarkedContacts
        {
            get  { return _MarkedContacts  ?? (_MarkedContacts = CreateObjectSet<MarkedContact>("MarkedContacts")); }
        }

        public ObjectSet<PostInfo> PostInfoes
        {
            get  { return _PostInfoes  ?? (_PostInfoes = CreateObjectSet<PostInfo>("PostInfoes")); }
        }

        public ObjectSet<ScheduledPost> ScheduledPosts
        {
            get  { return _ScheduledPosts  ?? (_ScheduledPosts = CreateObjectSet<ScheduledPost>("ScheduledPosts")); }
        }

        public ObjectSet<PriorityType> PriorityTypes
        {
            get  { return _PriorityTypes  ?? (_PriorityTypes = CreateObjectSet<PriorityType>("PriorityTypes")); }
        }

        public ObjectSet<GChatHistory> GChatHistories
        {
            get  { return _GChatHistories  ?? (_GChatHistories = CreateObjectSet<GChatHistory>("GChatHistories")); }
        }

        public ObjectSet<GChatMessage> GChatMessages
        {
            get  { return _GChatMessages  ?? (_GChatMessages = CreateObjectSet<GChatMessage>("GChatMessages")); }
        }

        public ObjectSet<GChatParticipant> GChatParticipants
        {
            get  { return _GChatParticipants  ?? (_GChatParticipants = CreateObjectSet<GChatParticipant>("GChatParticipants")); }
        }

        public ObjectSet<Group_Chat_Name> Group_Chat_Name
        {
            get  { return _Group_Chat_Name  ?? (_Group_Chat_Name = CreateObjectSet<Group_Chat_Name>("Group_Chat_Name")); }
        }

        public ObjectSet<Group_Chat_Participant> Group_Chat_Participant
        {
            get  { return _Group_Chat_Participant  ?? (_Group_Chat_Participant = CreateObjectSet<Group_Chat_Participant>("Group_Chat_Participant")); }
        }

        public ObjectSet<GChatHistorySynchQueue> GChatHistorySynchQueues
        {
            get  { return _GChatHistorySynchQueues  ?? (_GChatHistorySynchQueues = CreateObjectSet<GChatHistorySynchQueue>("GChatHistorySynchQueues")); }
        }


        /// <summary>
        /// AddObject attaches the entity to this context in the Added state under the named set,
        /// and SaveChanges later inserts it. Every AddTo method below differs only in its set name
        /// and entity type.
        /// </summary>
        public void AddToBuddies(Buddy buddy)
        {
            base.AddObject("Buddies", buddy);
        }

        public void AddToBuddy_Types(Buddy_Types buddy_Types)
        {
            base.AddObject("Buddy_Types", buddy_Types);
        }

        public void AddToCategories(Category category)
        {
            base.AddObject("Categories", category);
        }

        public void AddToCategories_Type(Categories_Type categories_Type)
        {
            base.AddObject("Categories_Type", categories_Type);
        }

        public void AddToContacts(Contact contact)
        {
            base.AddObject("Contacts", contact);
        }

        public void AddToHistories(History history)
        {
            base.AddObject("Histories", history);
        }

        public void AddToContactListView(ContactListView contactListView)
        {
            base.AddObject("ContactListView", contactListView);
        }

        public void AddToFreeModeLimits(FreeModeLimits freeModeLimits)
        {
            base.AddObject("FreeModeLimits", freeModeLimits);
        }

        public void AddToCustomAvatars(CustomAvatar customAvatar)
        {
            base.AddObject("CustomAvatars", customAvatar);
        }

        public void AddToHistorySynchQueues(HistorySynchQueue historySynchQueue)
        {
            base.AddObject("HistorySynchQueues", historySynchQueue);
        }

        public void AddToSynchronizerTypes(SynchronizerType synchronizerType)
        {
            base.AddObject("SynchronizerTypes", synchronizerType);
        }

        public void AddToMarkedContacts(MarkedContact markedContact)
        {
            base.AddObject("MarkedContacts", markedContact);
        }

        public void AddToPostInfoes(PostInfo postInfo)
        {
            base.AddObject("PostInfoes", postInfo);
        }

        public void AddToScheduledPosts(ScheduledPost scheduledPost)
        {
            base.AddObject("ScheduledPosts", scheduledPost);
        }

        public void AddToPriorityTypes(PriorityType priorityType)
        {
            base.AddObject("PriorityTypes", priorityType);
        }

        public void AddToGChatHistories(GChatHistory gChatHistory)
        {
            base.AddObject("GChatHistories", gChatHistory);
        }

        public void AddToGChatMessages(GChatMessage gChatMessage)
        {
            base.AddObject("GChatMessages", gChatMessage);
        }

        public void AddToGChatParticipants(GChatParticipant gChatParticipant)
        {
            base.AddObject("GChatParticipants", gChatParticipant);
        }

        public void AddToGroup_Chat_Name(Group_Chat_Name group_Chat_Name)
        {
            base.AddObject("Group_Chat_Name", group_Chat_Name);
        }

        public void AddToGroup_Chat_Participant(Group_Chat_Participant group_Chat_Participant)
        {
            base.AddObject("Group_Chat_Participant", group_Chat_Participant);
        }

        public void AddToGChatHistorySynchQueues(GChatHistorySynchQueue gChatHistorySynchQueue)
        {
            base.AddObject("GChatHistorySynchQueues", gChatHistorySynchQueue);
        }
    }

}
