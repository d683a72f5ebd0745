/*
 * Defines four change-tracked Entity Framework entity classes: a chat history record, its
 * synchronization queue entries, its messages and its participants. Each scalar property keeps its
 * value in a private field and wraps every write in a fixed order of steps: the partial
 * OnXChanging hook, ReportPropertyChanging, validation through StructuralObject.SetValidValue,
 * ReportPropertyChanged, then the partial OnXChanged hook. This order lets the object context's
 * state tracking and any bound listeners see each change. Navigation properties keep no fields of
 * their own. They read and write through the entity's RelationshipManager, keyed by an association
 * name that both ends of a relationship must spell identically. Each static Create method returns
 * a new detached instance with its required members set.
 */
namespace DataStore
{
	using System;
	using System.Data.Entity;
	using System.ComponentModel;
	using System.Data.Entity.Core.Objects;
	using System.Data.Entity.Core.Objects.DataClasses;
	using System.Runtime.Serialization;
	using System.Xml.Serialization;
	
	
	#region Entities
	
	/// <summary>
	/// No Metadata Documentation available.
	/// </summary>
	[EdmEntityTypeAttribute(NamespaceName="ObvoRiaModel", Name="GChatHistory")]
	[Serializable()]
	[DataContractAttribute(IsReference=true)]
	public partial class GChatHistory : EntityObject
	{
		#region Factory Method
		
		/// <summary>
		/// Create a new GChatHistory object.
		/// </summary>
		/// <param name="id">Initial value of the Id property.</param>
		/// <param name="gChatName">Initial value of the GChatName property.</param>
		/// <param name="start">Initial value of the Start property.</param>
		public static GChatHistory CreateGChatHistory(global::System.Int64 id, global::System.String gChatName, global::System.DateTime start)
		{
			// Builds a detached history with the three members the model marks non-nullable; End,
			// IsSynchronized, Guid and Note stay null. The assignments go through the property
			// setters, so a null gChatName throws a ConstraintException here rather than when the
			// context saves.
			GChatHistory GChatHistory = new GChatHistory();
			// For id 0 the Id setter's equality check matches the field's default value and skips
			// its notifications; the field ends up 0 either way.
			GChatHistory.Id = id;
			GChatHistory.GChatName = gChatName;
			GChatHistory.Start = start;
			return GChatHistory;
		}

		#endregion

		#region Primitive Properties
		
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[EdmScalarPropertyAttribute(IsNullable=false, EntityKeyProperty=true)]
		[DataMemberAttribute()]
		public global::System.Int64 Id
		{
			get
			{
				return _Id;
			}
			set
			{
				// Only the key setter compares first, so assigning the current value raises no
				// notifications. A different value on an entity the context already tracks as
				// unchanged or modified makes ReportPropertyChanging throw, because key members
				// may not change after attachment; set Id before adding or attaching.
				if (_Id != value)
				{
					// The Changing hook runs before anything is reported or stored, so _Id still
					// holds the old value. If no other part of this partial class implements the
					// hook, the call does nothing.
					OnIdChanging(value);
					// This call must come before the write, because the state entry records the
					// original value here. The ReportPropertyChanged call after the write
					// completes the pair for the same member name.
					ReportPropertyChanging("Id");
					// For value types, SetValidValue returns the value it is given; the call keeps
					// all setters in the same form.
					_Id = StructuralObject.SetValidValue(value);
					// Marks the member modified for the context and raises PropertyChanged for
					// bound consumers.
					ReportPropertyChanged("Id");
					OnIdChanged();
				}
			}
		}
		/// <summary>
		/// Backing field for the entity key; it is 0 on a new instance until Id is assigned.
		/// </summary>
		private global::System.Int64 _Id;
		partial void OnIdChanging(global::System.Int64 value);
		partial void OnIdChanged();
		
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
		[DataMemberAttribute()]
		public global::System.String GChatName
		{
			get
			{
				return _GChatName;
			}
			set
			{
				// Unlike Id, this setter has no equality check. Assigning the same string again
				// still reports a change and can mark the property modified.
				OnGChatNameChanging(value);
				ReportPropertyChanging("GChatName");
				// The false argument rejects null with a ConstraintException and leaves _GChatName
				// as it was; an empty string is accepted.
				_GChatName = StructuralObject.SetValidValue(value, false);
				ReportPropertyChanged("GChatName");
				OnGChatNameChanged();
			}
		}
		/// <summary>
		/// Null only on an instance that has not been through the factory or the setter.
		/// </summary>
		private global::System.String _GChatName;
		partial void OnGChatNameChanging(global::System.String value);
		partial void OnGChatNameChanged();
		
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
		[DataMemberAttribute()]
		public global::System.DateTime Start
		{
			get
			{
				return _Start;
			}
			set
			{
				OnStartChanging(value);
				ReportPropertyChanging("Start");
				// The DateTime is stored exactly as passed, and its Kind is not converted here.
				_Start = StructuralObject.SetValidValue(value);
				ReportPropertyChanged("Start");
				OnStartChanged();
			}
		}
		private global::System.DateTime _Start;
		partial void OnStartChanging(global::System.DateTime value);
		partial void OnStartChanged();
		
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[DataMemberAttribute()]
		public Nullable<global::System.DateTime> End
		{
			get
			{
				return _End;
			}
			set
			{
				OnEndChanging(value);
				ReportPropertyChanging("End");
				// Nullable, so assigning null clears the value. Nothing in this setter requires
				// End to be later than Start.
				_End = StructuralObject.SetValidValue(value);
				ReportPropertyChanged("End");
				OnEndChanged();
			}
		}
		private Nullable<global::System.DateTime> _End;
		partial void OnEndChanging(Nullable<global::System.DateTime> value);
		partial void OnEndChanged();
		
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[DataMemberAttribute()]
		public Nullable<global::System.Boolean> IsSynchronized
		{
			get
			{
				return _IsSynchronized;
			}
			set
			{
				OnIsSynchronizedChanging(value);
				ReportPropertyChanging("IsSynchronized");
				// All three states (null, true and false) are stored as given.
				_IsSynchronized = StructuralObject.SetValidValue(value);
				ReportPropertyChanged("IsSynchronized");
				OnIsSynchronizedChanged();
			}
		}
		private Nullable<global::System.Boolean> _IsSynchronized;
		partial void OnIsSynchronizedChanging(Nullable<global::System.Boolean> value);
		partial void OnIsSynchronizedChanged();
		
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[DataMemberAttribute()]
		public global::System.String Guid
		{
			get
			{
				return _Guid;
			}
			set
			{
				OnGuidChanging(value);
				ReportPropertyChanging("Guid");
				// The true argument permits null, matching IsNullable=true on the attribute. The
				// string is stored as text and is not parsed or format-checked.
				_Guid = StructuralObject.SetValidValue(value, true);
				ReportPropertyChanged("Guid");
				OnGuidChanged();
			}
		}
		private global::System.String _Guid;
		partial void OnGuidChanging(global::System.String value);
		partial void OnGuidChanged();
		
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[DataMemberAttribute()]
		public global::System.String Note
		{
			get
			{
				return _Note;
			}
			set
			{
				OnNoteChanging(value);
				ReportPropertyChanging("Note");
				// The third argument names the property in validation errors. Because null is
				// allowed, any string passes through unchanged.
				_Note = StructuralObject.SetValidValue(value, true, "Note");
				ReportPropertyChanged("Note");
				OnNoteChanged();
			}
		}
		private global::System.String _Note;
		partial void OnNoteChanging(global::System.String value);
		partial void OnNoteChanged();

		#endregion

		#region Navigation Properties
		
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[XmlIgnoreAttribute()]
		[SoapIgnoreAttribute()]
		[DataMemberAttribute()]
		[EdmRelationshipNavigationPropertyAttribute("ObvoRiaModel", "FK_GChatMessage_1_0", "GChatMessage")]
		public EntityCollection<GChatMessage> GChatMessages
		{
			get
			{
				// Returns the live collection the relationship manager keeps for
				// FK_GChatMessage_1_0; its other end is GChatMessage.GChatHistory, so adding a
				// message here keeps that message's reference in step. With IsReference=true on
				// the data contracts, a serialized graph writes each object once and keeps the
				// back-pointing cycle. XmlIgnore and SoapIgnore leave these navigation members out
				// of XML and SOAP serialization.
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<GChatMessage>("ObvoRiaModel.FK_GChatMessage_1_0", "GChatMessage");
			}
			set
			{
				// Null assignments are ignored. A non-null collection goes to
				// InitializeRelatedCollection, so a deserializer can attach a collection it has
				// built for this association.
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<GChatMessage>("ObvoRiaModel.FK_GChatMessage_1_0", "GChatMessage", value);
				}
			}
		}
		
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[XmlIgnoreAttribute()]
		[SoapIgnoreAttribute()]
		[DataMemberAttribute()]
		[EdmRelationshipNavigationPropertyAttribute("ObvoRiaModel", "FK_GChatParticipant_2_0", "GChatParticipant")]
		public EntityCollection<GChatParticipant> GChatParticipants
		{
			get
			{
				// Paired with GChatParticipant.GChatHistory through the shared name
				// FK_GChatParticipant_2_0; renaming either side breaks the link between the two
				// ends.
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<GChatParticipant>("ObvoRiaModel.FK_GChatParticipant_2_0", "GChatParticipant");
			}
			set
			{
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<GChatParticipant>("ObvoRiaModel.FK_GChatParticipant_2_0", "GChatParticipant", value);
				}
			}
		}
		
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[XmlIgnoreAttribute()]
		[SoapIgnoreAttribute()]
		[DataMemberAttribute()]
		[EdmRelationshipNavigationPropertyAttribute("ObvoRiaModel", "FK_GChatHistorySynchQueue_1_0", "GChatHistorySynchQueue")]
		public EntityCollection<GChatHistorySynchQueue> GChatHistorySynchQueues
		{
			get
			{
				// Paired with GChatHistorySynchQueue.GChatHistory through
				// FK_GChatHistorySynchQueue_1_0, so adding a queue entry here also sets that
				// entry's history.
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<GChatHistorySynchQueue>("ObvoRiaModel.FK_GChatHistorySynchQueue_1_0", "GChatHistorySynchQueue");
			}
			set
			{
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<GChatHistorySynchQueue>("ObvoRiaModel.FK_GChatHistorySynchQueue_1_0", "GChatHistorySynchQueue", value);
				}
			}
		}
		
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[XmlIgnoreAttribute()]
		[SoapIgnoreAttribute()]
		[DataMemberAttribute()]
		[EdmRelationshipNavigationPropertyAttribute("ObvoRiaModel", "FK_Group_Chat_Name_0_0", "Group_Chat_Name")]
		public EntityCollection<Group_Chat_Name> Group_Chat_Name
		{
			get
			{
				// The property shares its element type's name rather than a plural. The
				// association name and role here must match the ones used on the Group_Chat_Name
				// end for the two ends to stay linked.
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Group_Chat_Name>("ObvoRiaModel.FK_Group_Chat_Name_0_0", "Group_Chat_Name");
			}
			set
			{
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Group_Chat_Name>("ObvoRiaModel.FK_Group_Chat_Name_0_0", "Group_Chat_Name", value);
				}
			}
		}

		#endregion
	}
	
	/// <summary>
	/// No Metadata Documentation available.
	/// </summary>
	[EdmEntityTypeAttribute(NamespaceName="ObvoRiaModel", Name="GChatHistorySynchQueue")]
	[Serializable()]
	[DataContractAttribute(IsReference=true)]
	public partial class GChatHistorySynchQueue : EntityObject
	{
		#region Factory Method
		
		/// <summary>
		/// Create a new GChatHistorySynchQueue object.
		/// </summary>
		/// <param name="id">Initial value of the Id property.</param>
		public static GChatHistorySynchQueue CreateGChatHistorySynchQueue(global::System.Int64 id)
		{
			// Only the key is set; the GChatHistory and SynchronizerType references start empty.
			GChatHistorySynchQueue GChatHistorySynchQueue = new GChatHistorySynchQueue();
			GChatHistorySynchQueue.Id = id;
			return GChatHistorySynchQueue;
		}

		#endregion

		#region Primitive Properties
		
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[EdmScalarPropertyAttribute(IsNullable=false, EntityKeyProperty=true)]
		[DataMemberAttribute()]
		public global::System.Int64 Id
		{
			get
			{
				return _Id;
			}
			set
			{
				// Same key rule as the other entities: an equal value raises no notifications, and
				// a different value is refused once the entity is tracked as unchanged or
				// modified.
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

		#endregion

		#region Navigation Properties
		
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[XmlIgnoreAttribute()]
		[SoapIgnoreAttribute()]
		[DataMemberAttribute()]
		[EdmRelationshipNavigationPropertyAttribute("ObvoRiaModel", "FK_GChatHistorySynchQueue_1_0", "GChatHistory")]
		public GChatHistory GChatHistory
		{
			get
			{
				// Reads Value from the FK_GChatHistorySynchQueue_1_0 reference; it is null when no
				// history has been set or loaded. Assigning null through the setter removes the
				// relationship rather than deleting the history.
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<GChatHistory>("ObvoRiaModel.FK_GChatHistorySynchQueue_1_0", "GChatHistory").Value;
			}
			set
			{
				((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<GChatHistory>("ObvoRiaModel.FK_GChatHistorySynchQueue_1_0", "GChatHistory").Value = value;
			}
		}
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[BrowsableAttribute(false)]
		[DataMemberAttribute()]
		public EntityReference<GChatHistory> GChatHistoryReference
		{
			get
			{
				// Exposes the EntityReference itself, so callers can load it or read its EntityKey
				// without going through the related object. Browsable(false) hides it from
				// property grids.
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<GChatHistory>("ObvoRiaModel.FK_GChatHistorySynchQueue_1_0", "GChatHistory");
			}
			set
			{
				// Follows the same null-ignoring pattern as the collection setters, used to
				// restore a reference during deserialization.
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<GChatHistory>("ObvoRiaModel.FK_GChatHistorySynchQueue_1_0", "GChatHistory", value);
				}
			}
		}
		
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[XmlIgnoreAttribute()]
		[SoapIgnoreAttribute()]
		[DataMemberAttribute()]
		[EdmRelationshipNavigationPropertyAttribute("ObvoRiaModel", "FK_GChatHistorySynchQueue_0_0", "SynchronizerType")]
		public SynchronizerType SynchronizerType
		{
			get
			{
				// A separate relationship through FK_GChatHistorySynchQueue_0_0; setting it has no
				// effect on GChatHistory.
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SynchronizerType>("ObvoRiaModel.FK_GChatHistorySynchQueue_0_0", "SynchronizerType").Value;
			}
			set
			{
				((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SynchronizerType>("ObvoRiaModel.FK_GChatHistorySynchQueue_0_0", "SynchronizerType").Value = value;
			}
		}
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[BrowsableAttribute(false)]
		[DataMemberAttribute()]
		public EntityReference<SynchronizerType> SynchronizerTypeReference
		{
			get
			{
				// Returns the reference object for the SynchronizerType end. It is the same object
				// that the SynchronizerType getter reads Value from.
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SynchronizerType>("ObvoRiaModel.FK_GChatHistorySynchQueue_0_0", "SynchronizerType");
			}
			set
			{
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<SynchronizerType>("ObvoRiaModel.FK_GChatHistorySynchQueue_0_0", "SynchronizerType", value);
				}
			}
		}

		#endregion
	}
	
	/// <summary>
	/// No Metadata Documentation available.
	/// </summary>
	[EdmEntityTypeAttribute(NamespaceName="ObvoRiaModel", Name="GChatMessage")]
	[Serializable()]
	[DataContractAttribute(IsReference=true)]
	public partial class GChatMessage : EntityObject
	{
		#region Factory Method
		
		/// <summary>
		/// Create a new GChatMessage object.
		/// </summary>
		/// <param name="id">Initial value of the Id property.</param>
		/// <param name="message">Initial value of the Message property.</param>
		/// <param name="messageTime">Initial value of the MessageTime property.</param>
		public static GChatMessage CreateGChatMessage(global::System.Int64 id, global::System.String message, global::System.DateTime messageTime)
		{
			// Message and MessageTime are the required members, and a null message throws through
			// the Message setter. IsSynchronized and Guid stay null, and both references start
			// empty.
			GChatMessage GChatMessage = new GChatMessage();
			GChatMessage.Id = id;
			GChatMessage.Message = message;
			GChatMessage.MessageTime = messageTime;
			return GChatMessage;
		}

		#endregion

		#region Primitive Properties
		
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[EdmScalarPropertyAttribute(IsNullable=false, EntityKeyProperty=true)]
		[DataMemberAttribute()]
		public global::System.Int64 Id
		{
			get
			{
				return _Id;
			}
			set
			{
				// Same key equality guard as the other entities; changing it after the entity is
				// tracked is refused.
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
		[DataMemberAttribute()]
		public global::System.String Message
		{
			get
			{
				return _Message;
			}
			set
			{
				OnMessageChanging(value);
				ReportPropertyChanging("Message");
				// The false argument forbids null; an empty message string is still accepted.
				_Message = StructuralObject.SetValidValue(value, false);
				ReportPropertyChanged("Message");
				OnMessageChanged();
			}
		}
		private global::System.String _Message;
		partial void OnMessageChanging(global::System.String value);
		partial void OnMessageChanged();
		
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
		[DataMemberAttribute()]
		public global::System.DateTime MessageTime
		{
			get
			{
				return _MessageTime;
			}
			set
			{
				OnMessageTimeChanging(value);
				ReportPropertyChanging("MessageTime");
				// Stored exactly as given; the setter does not compare the value with the parent
				// history's Start or End.
				_MessageTime = StructuralObject.SetValidValue(value);
				ReportPropertyChanged("MessageTime");
				OnMessageTimeChanged();
			}
		}
		private global::System.DateTime _MessageTime;
		partial void OnMessageTimeChanging(global::System.DateTime value);
		partial void OnMessageTimeChanged();
		
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[DataMemberAttribute()]
		public Nullable<global::System.Boolean> IsSynchronized
		{
			get
			{
				return _IsSynchronized;
			}
			set
			{
				OnIsSynchronizedChanging(value);
				ReportPropertyChanging("IsSynchronized");
				// All three states (null, true and false) are stored as given, independently of
				// the parent history's own IsSynchronized value.
				_IsSynchronized = StructuralObject.SetValidValue(value);
				ReportPropertyChanged("IsSynchronized");
				OnIsSynchronizedChanged();
			}
		}
		private Nullable<global::System.Boolean> _IsSynchronized;
		partial void OnIsSynchronizedChanging(Nullable<global::System.Boolean> value);
		partial void OnIsSynchronizedChanged();
		
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[DataMemberAttribute()]
		public global::System.String Guid
		{
			get
			{
				return _Guid;
			}
			set
			{
				OnGuidChanging(value);
				ReportPropertyChanging("Guid");
				// Null is allowed, and the text is stored without any format check.
				_Guid = StructuralObject.SetValidValue(value, true);
				ReportPropertyChanged("Guid");
				OnGuidChanged();
			}
		}
		private global::System.String _Guid;
		partial void OnGuidChanging(global::System.String value);
		partial void OnGuidChanged();

		#endregion

		#region Navigation Properties
		
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[XmlIgnoreAttribute()]
		[SoapIgnoreAttribute()]
		[DataMemberAttribute()]
		[EdmRelationshipNavigationPropertyAttribute("ObvoRiaModel", "FK_GChatMessage_1_0", "GChatHistory")]
		public GChatHistory GChatHistory
		{
			get
			{
				// This is the reverse end of GChatHistory.GChatMessages. Assigning a history adds
				// this message to that history's collection, and assigning a different one moves
				// the message between the two collections.
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<GChatHistory>("ObvoRiaModel.FK_GChatMessage_1_0", "GChatHistory").Value;
			}
			set
			{
				((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<GChatHistory>("ObvoRiaModel.FK_GChatMessage_1_0", "GChatHistory").Value = value;
			}
		}
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[BrowsableAttribute(false)]
		[DataMemberAttribute()]
		public EntityReference<GChatHistory> GChatHistoryReference
		{
			get
			{
				// Lets callers load the history or read its key without going through the related
				// object; it is the same reference that the GChatHistory getter reads Value from.
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<GChatHistory>("ObvoRiaModel.FK_GChatMessage_1_0", "GChatHistory");
			}
			set
			{
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<GChatHistory>("ObvoRiaModel.FK_GChatMessage_1_0", "GChatHistory", value);
				}
			}
		}
		
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[XmlIgnoreAttribute()]
		[SoapIgnoreAttribute()]
		[DataMemberAttribute()]
		[EdmRelationshipNavigationPropertyAttribute("ObvoRiaModel", "FK_GChatMessage_0_0", "GChatParticipant")]
		public GChatParticipant GChatParticipant
		{
			get
			{
				// This is the reverse end of GChatParticipant.GChatMessages, through
				// FK_GChatMessage_0_0. A message can link to a history and a participant at the
				// same time, and nothing here checks that both belong to the same history.
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<GChatParticipant>("ObvoRiaModel.FK_GChatMessage_0_0", "GChatParticipant").Value;
			}
			set
			{
				((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<GChatParticipant>("ObvoRiaModel.FK_GChatMessage_0_0", "GChatParticipant").Value = value;
			}
		}
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[BrowsableAttribute(false)]
		[DataMemberAttribute()]
		public EntityReference<GChatParticipant> GChatParticipantReference
		{
			get
			{
				// Exposes the participant reference object for loading or key inspection;
				// Browsable(false) keeps it out of property grids.
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<GChatParticipant>("ObvoRiaModel.FK_GChatMessage_0_0", "GChatParticipant");
			}
			set
			{
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<GChatParticipant>("ObvoRiaModel.FK_GChatMessage_0_0", "GChatParticipant", value);
				}
			}
		}

		#endregion
	}
	
	/// <summary>
	/// No Metadata Documentation available.
	/// </summary>
	[EdmEntityTypeAttribute(NamespaceName="ObvoRiaModel", Name="GChatParticipant")]
	[Serializable()]
	[DataContractAttribute(IsReference=true)]
	public partial class GChatParticipant : EntityObject
	{
		#region Factory Method
		
		/// <summary>
		/// Create a new GChatParticipant object.
		/// </summary>
		/// <param name="id">Initial value of the Id property.</param>
		public static GChatParticipant CreateGChatParticipant(global::System.Int64 id)
		{
			// Only the key is set; Name and MyMark stay null, and all three references start
			// empty.
			GChatParticipant GChatParticipant = new GChatParticipant();
			GChatParticipant.Id = id;
			return GChatParticipant;
		}

		#endregion

		#region Primitive Properties
		
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[EdmScalarPropertyAttribute(IsNullable=false, EntityKeyProperty=true)]
		[DataMemberAttribute()]
		public global::System.Int64 Id
		{
			get
			{
				return _Id;
			}
			set
			{
				// Same key equality guard as the other entities.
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
		[DataMemberAttribute()]
		public global::System.String Name
		{
			get
			{
				return _Name;
			}
			set
			{
				OnNameChanging(value);
				ReportPropertyChanging("Name");
				// The true argument lets a participant have a null Name.
				_Name = StructuralObject.SetValidValue(value, true);
				ReportPropertyChanged("Name");
				OnNameChanged();
			}
		}
		private global::System.String _Name;
		partial void OnNameChanging(global::System.String value);
		partial void OnNameChanged();
		
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[DataMemberAttribute()]
		public Nullable<global::System.Boolean> MyMark
		{
			get
			{
				return _MyMark;
			}
			set
			{
				OnMyMarkChanging(value);
				ReportPropertyChanging("MyMark");
				// All three states (null, true and false) are stored as given.
				_MyMark = StructuralObject.SetValidValue(value);
				ReportPropertyChanged("MyMark");
				OnMyMarkChanged();
			}
		}
		private Nullable<global::System.Boolean> _MyMark;
		partial void OnMyMarkChanging(Nullable<global::System.Boolean> value);
		partial void OnMyMarkChanged();

		#endregion

		#region Navigation Properties
		
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[XmlIgnoreAttribute()]
		[SoapIgnoreAttribute()]
		[DataMemberAttribute()]
		[EdmRelationshipNavigationPropertyAttribute("ObvoRiaModel", "FK_GChatParticipant_0_0", "Buddy")]
		public Buddy Buddy
		{
			get
			{
				// Value of the FK_GChatParticipant_0_0 reference; it is null when unset or not
				// loaded. Assigning null removes only the link.
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Buddy>("ObvoRiaModel.FK_GChatParticipant_0_0", "Buddy").Value;
			}
			set
			{
				((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Buddy>("ObvoRiaModel.FK_GChatParticipant_0_0", "Buddy").Value = value;
			}
		}
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[BrowsableAttribute(false)]
		[DataMemberAttribute()]
		public EntityReference<Buddy> BuddyReference
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Buddy>("ObvoRiaModel.FK_GChatParticipant_0_0", "Buddy");
			}
			set
			{
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Buddy>("ObvoRiaModel.FK_GChatParticipant_0_0", "Buddy", value);
				}
			}
		}
		
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[XmlIgnoreAttribute()]
		[SoapIgnoreAttribute()]
		[DataMemberAttribute()]
		[EdmRelationshipNavigationPropertyAttribute("ObvoRiaModel", "FK_GChatParticipant_1_0", "Buddy_Types")]
		public Buddy_Types Buddy_Types
		{
			get
			{
				// Value of the FK_GChatParticipant_1_0 reference, which is independent of the
				// Buddy reference above; it is null when unset or not loaded.
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Buddy_Types>("ObvoRiaModel.FK_GChatParticipant_1_0", "Buddy_Types").Value;
			}
			set
			{
				((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Buddy_Types>("ObvoRiaModel.FK_GChatParticipant_1_0", "Buddy_Types").Value = value;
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
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Buddy_Types>("ObvoRiaModel.FK_GChatParticipant_1_0", "Buddy_Types");
			}
			set
			{
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Buddy_Types>("ObvoRiaModel.FK_GChatParticipant_1_0", "Buddy_Types", value);
				}
			}
		}
		
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[XmlIgnoreAttribute()]
		[SoapIgnoreAttribute()]
		[DataMemberAttribute()]
		[EdmRelationshipNavigationPropertyAttribute("ObvoRiaModel", "FK_GChatParticipant_2_0", "GChatHistory")]
		public GChatHistory GChatHistory
		{
			get
			{
				// This is the reverse end of GChatHistory.GChatParticipants. Assigning a history
				// here also adds this participant to that history's collection.
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<GChatHistory>("ObvoRiaModel.FK_GChatParticipant_2_0", "GChatHistory").Value;
			}
			set
			{
				((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<GChatHistory>("ObvoRiaModel.FK_GChatParticipant_2_0", "GChatHistory").Value = value;
			}
		}
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[BrowsableAttribute(false)]
		[DataMemberAttribute()]
		public EntityReference<GChatHistory> GChatHistoryReference
		{
			get
			{
				// Exposes the FK_GChatParticipant_2_0 reference object, which can be loaded or
				// checked for its key without going through the history itself.
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<GChatHistory>("ObvoRiaModel.FK_GChatParticipant_2_0", "GChatHistory");
			}
			set
			{
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<GChatHistory>("ObvoRiaModel.FK_GChatParticipant_2_0", "GChatHistory", value);
				}
			}
		}
		
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[XmlIgnoreAttribute()]
		[SoapIgnoreAttribute()]
		[DataMemberAttribute()]
		[EdmRelationshipNavigationPropertyAttribute("ObvoRiaModel", "FK_GChatMessage_0_0", "GChatMessage")]
		public EntityCollection<GChatMessage> GChatMessages
		{
			get
			{
				// Holds the messages linked to this participant through FK_GChatMessage_0_0. The
				// same message objects can also appear in a history's GChatMessages, which uses a
				// different association.
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<GChatMessage>("ObvoRiaModel.FK_GChatMessage_0_0", "GChatMessage");
			}
			set
			{
				// Null is ignored; a non-null collection initializes this end, the same pattern
				// the history's collection setters use.
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<GChatMessage>("ObvoRiaModel.FK_GChatMessage_0_0", "GChatMessage", value);
				}
			}
		}

		#endregion
	}

	#endregion

	
}
