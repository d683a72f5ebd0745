/*
 * Defines the per-address-book priority list of contact protocols. PriorityType is an entity
 * holding a protocol (ACTION), its priority and its owning address book id, and it maps ACTION to
 * a display label. PriorityTypesDefault builds one entry per BuddyType, minus six excluded values,
 * numbered from 1 with address book -1. PriorityTypes loads an address book's stored entries or
 * these defaults and appends default protocols missing from a shorter list. It then renumbers,
 * saves or deletes the entries against an ObvoRiaEntities context.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data.Entity.Core.Objects.DataClasses;
using System.Data.SQLite;
using System.Linq;
using System.Runtime.Serialization;
using Locale;
using ElleLia.Enums;

namespace DataStore
{
	[Serializable]
	[DataContract (IsReference = true)]
	[EdmEntityType (NamespaceName = "ObvoRiaModel", Name = "PriorityType")]
	public class PriorityType
		: EntityObject
	{
		#region Fields

		private long? _Priority;
		private long? _IdAddressBook;
		private long? _ACTION;

		#endregion

		#region Factory Methods

		/// <summary>
		/// Create a new PriorityType object.
		/// </summary>
		/// <param name="id">Initial value of the Id property.</param>
		public static PriorityType CreatePriorityType(long id)
		{
			var priorityType = new PriorityType {Id = id};
			return priorityType;
		}

		#endregion

		#region Primitive Properties

		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[DataMember]
		[EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
		public long? Priority
		{
			get { return _Priority; }
			set
			{
				ReportPropertyChanging("Priority");
				_Priority = StructuralObject.SetValidValue(value);
				ReportPropertyChanged("Priority");
			}
		}

		[EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
		[DataMember]
		public long? IdAddressBook
		{
			get { return _IdAddressBook; }
			set
			{
				ReportPropertyChanging("IdAddressBook");
				_IdAddressBook = StructuralObject.SetValidValue(value);
				ReportPropertyChanged("IdAddressBook");
			}
		}

		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[DataMember]
		[EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
		public long? ACTION
		{
			get { return _ACTION; }
			set
			{
				ReportPropertyChanging("ACTION");
				_ACTION = StructuralObject.SetValidValue(value);
				ReportPropertyChanged("ACTION");
			}
		}

		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[DataMember]
		[EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
		public long Id
		{
			get { return _Id; }
			set
			{
				// Unlike the other setters, Id reports a change only when the value differs.
				if (_Id != value)
				{
					ReportPropertyChanging("Id");
					_Id = StructuralObject.SetValidValue(value);
					ReportPropertyChanged("Id");
				}
			}
		}

		private long _Id;
		#endregion

		#region Constructors

		public PriorityType()
		{
		}

		/// <summary>
		/// Stores the given protocol in ACTION; the parameter name refers to the BuddyType value.
		/// </summary>
		public PriorityType(long priority, long idAddressBook, long? buddyType)
		{
			Priority = priority;
			IdAddressBook = idAddressBook;
			ACTION = buddyType;
		}
		#endregion

		public string Name
		{
			get
			{
				// A null ACTION, or a value without a case, falls through to the generic label.
				if (ACTION != null)
					switch (ACTION.Value)
					{
							case (long)BuddyType.Microsoft_Lync_2010:
							return Localization.GetString("CallToSip");
						case (long) BuddyType.GoogleTalk:
							return Localization.GetString("SendMessageToXmpp");
						case (long) BuddyType.AIM:
							return Localization.GetString("SendMessageToNovelMessanger");
						case (long) BuddyType.OfficePhone:
							return Localization.GetString("CallToOffice");
						case (long)BuddyType.MobilePhone:
							return Localization.GetString("CallToMobile");
						case (long) BuddyType.HomePhone:
							return Localization.GetString("CallToHome");
						case (long) BuddyType.OtherPhone:
							return Localization.GetString("CallToOtherPhone");
						case (long) BuddyType.Facebook:
							return Localization.GetString("SendMessageToFacebook");
						case (long) BuddyType.Google_Talk:
							return Localization.GetString("SendMessageToGooglePlus");
						case (long) BuddyType.Google_Drive:
							return "Unknown protocol";
						case (long) BuddyType.Twitter:
                            return Localization.GetString("SendMessageToTwitter");
                        case (long) BuddyType.MSN:
                            return Localization.GetString("SendMessageToAol");
                        case (long)BuddyType.Lync:
                            return Localization.GetString("SendMessageToLync");
					}

				return "Other protocol";
			}
	   }
	}

	public class PriorityTypesDefault
		: ObservableCollection<PriorityType>
	{
		public PriorityTypesDefault()
		{
			int i = 1;
			// Enum.GetValues returns values sorted by their underlying numbers, so default
			// priorities follow that order and skip the excluded values without gaps.
			var dtss = Enum.GetValues(typeof(BuddyType));
			foreach (BuddyType dt in dtss)
			{
				if (dt != BuddyType.LyncGroup && dt != BuddyType.LyncGroupContact
					&& dt != BuddyType.Webcam && dt != BuddyType.GroupWise
					&& dt != BuddyType.Office365 && dt != BuddyType.Google_Drive)
				{
					Add(new PriorityType(i, -1, (long?)dt));
					i++;
				}
			}
		}

		public static PriorityTypesDefault GetDefaultPriority()
		{
			return new PriorityTypesDefault();
		}
	}

	public class PriorityTypes
		: ObservableCollection<PriorityType>
	{
		public PriorityTypes(ObvoRiaEntities dataContext, long categoryId)
		{
			Init(dataContext, categoryId);
		}

		public SortedList<long?, PriorityType> GetSortedPriotity()
		{
			var returnValue = new SortedList<long?, PriorityType>();
			foreach (var priorityType in this)
			{
				var key = priorityType.Priority;
				// Equal priorities get the next free key: priorities 1, 1, 2 become keys 1, 2, 3,
				// so every entry is kept.
				while (returnValue.ContainsKey(key))
				{
					key++;
				}
				returnValue.Add(key, priorityType);
			}

			return returnValue;
		}

		public bool DeletePriority(ObvoRiaEntities dataContext, long categoryId)
		{
			var isSuccess = false;
			// An id of -1, the one default entries carry, returns false without touching storage.
			if (categoryId != -1)
			{
				if (dataContext.PriorityTypes.Any(x => x.IdAddressBook == categoryId))
				{
					foreach (var priorityType in this)
					{
						// Only entries attached to the context are deleted; detached ones, such as
						// defaults appended by CheckOnNewProtocol, are skipped.
						if (priorityType.EntityState != System.Data.Entity.EntityState.Detached)
						{
							dataContext.PriorityTypes.DeleteObject(priorityType);
						}
					}
					isSuccess = true;
					dataContext.SaveChanges();
				}
			}

			return isSuccess;
		}

		public void SaveCahnges(ObvoRiaEntities dataContext, long idAddressBook)
		{
			var i = 1;
			// With stored rows, every entry is renumbered 1..n in collection order. Attached rows
			// save their new priority, and detached ones are assigned to this address book and
			// added.
			if (IsExistPriority(dataContext, idAddressBook))
			{
				foreach (var priorityType in this)
				{
					priorityType.Priority = i;
					if (priorityType.EntityState == System.Data.Entity.EntityState.Detached)
					{
						priorityType.IdAddressBook = idAddressBook;
						dataContext.AddToPriorityTypes(priorityType);
					}
					i++;
				}
			}
			else
			{
				foreach (var priorityType in this)
				{
					// Without stored rows, fresh entities are created from each entry's protocol,
					// so the collection's own default objects stay detached.
					var priority = new PriorityType(i, idAddressBook, priorityType.ACTION);
					dataContext.AddToPriorityTypes(priority);

					i++;
				}
			}

			dataContext.SaveChanges();
		}

		private void Init(ObvoRiaEntities dataContext, long idAddressBook)
		{
			if (IsExistPriority(dataContext, idAddressBook))
			{
				// All stored priority rows are read in priority order and filtered here by address
				// book, so the collection keeps that order.
				foreach (var priorityType in dataContext.PriorityTypes.OrderBy(x => x.Priority))
				{
					if (priorityType.IdAddressBook == idAddressBook)
					{
						Add(priorityType);
					}
				}
			}
			else
			{
				var priorityTypesDefault = new PriorityTypesDefault();
				foreach (var priorityType in priorityTypesDefault)
				{
					Add(priorityType);
				}
			}

			// Runs for stored and default lists alike; for a fresh default list the counts match
			// and nothing is added.
			CheckOnNewProtocol(idAddressBook);
		}

		private bool IsExistPriority(ObvoRiaEntities dataContext, long idAddressBook)
		{
			return dataContext.PriorityTypes.Any(x => x.IdAddressBook == idAddressBook);
		}

		private void CheckOnNewProtocol(long idAddressBook)
		{
			var priorityTypesDefault = new PriorityTypesDefault();
			// Missing protocols are looked for only when this list has fewer entries than the
			// defaults. Each absent one is appended with its default priority and address book -1
			// until SaveCahnges renumbers and assigns it.
			if (IsAddedNewProtocol(priorityTypesDefault.Count))
			{
				foreach (var item in priorityTypesDefault)
				{
					var tmp = this.Where(x => x.ACTION == item.ACTION).FirstOrDefault();
					if (tmp == null)
					{
						Add(item);
					}
				}
			}
		}

		private bool IsAddedNewProtocol(long count)
		{
			if (Count >= count)
			{
				return false;
			}

			return true;
		}
	}
}
