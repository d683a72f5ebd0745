/*
 * Reads and updates avatar bytes for contacts and their buddies through a lazily created
 * ObvoRiaEntities context that the instance owns and releases in Dispose. Contacts are read
 * untracked. Buddies are read tracked, together with their Contact and Contact.Category, so
 * SaveChanges writes the edits StoreBuddyAvatar makes to a buddy and its contact.
 */
using System;
using System.Data.Entity.Core.Objects;
using System.Linq;
using ElleLia.Enums;

namespace DataStore.Avatar
{
	public class AvatarManager : IAvatarManager, IDisposable
	{
		private const string RGetContactQuery = @"SELECT VALUE Contact FROM ObvoRiaEntities.Contacts AS Contact
                            WHERE Contact.Id = @id";

		private const string RGetBuddyQuery = @"SELECT VALUE Buddy FROM ObvoRiaEntities.Buddies AS Buddy WHERE Buddy.Buddy_Types.Id = @buddyType and Buddy.buddy1 = @buddy";

		private ObvoRiaEntities _dataContext;

		private ObvoRiaEntities DataContext
		{
			get
			{
				return _dataContext ?? (_dataContext = new ObvoRiaEntities(Constants.DefaultConnectionString));
			}
		}

		public byte[] GetAvatarForChat(long contactId, string buddyName, BuddyType buddyType)
		{
			// With no contact row, the buddy's avatar is used. A contact that ignores buddy
			// avatars and has its own gets its own. Otherwise the buddy's avatar is used, falling
			// back to the contact's, which may be null.
			var contact = GetContact(contactId);
			if (contact == null)
			{
				return GetBuddyAvatar(buddyName, buddyType);
			}

			var ignoreBuddyAvatar = contact.IgnoreBuddyAvatar.HasValue && contact.IgnoreBuddyAvatar.Value;
			if (ignoreBuddyAvatar && contact.Avatar != null)
			{
				return contact.Avatar;
			}

			var buddyAvatar = GetBuddyAvatar(buddyName, buddyType);
			return buddyAvatar ?? contact.Avatar;
		}

		private byte[] GetBuddyAvatar(string buddyName, BuddyType buddyType)
		{
			var buddy = GetBuddy(buddyName, buddyType);
			if (buddy == null)
			{
				return null;
			}

			return buddy.Avatar;
		}

		public void StoreBuddyAvatar(string buddyName, BuddyType buddyType, byte[] newAvatarData)
		{
			if (newAvatarData == null)
			{
				return;
			}

			var buddy = GetBuddy(buddyName, buddyType);
			if (buddy == null)
			{
				return;
			}

			var newChecksum = Checksum.CalculateChecksum(newAvatarData);
			var oldChecksum = Checksum.CalculateChecksum(buddy.Avatar);
			var shouldSaveToDataBase = false;

			// A buddy without an avatar hashes to an empty string, so any new data differs from it
			// and is stored.
			if (newChecksum != oldChecksum)
			{
				buddy.Avatar = newAvatarData;
				shouldSaveToDataBase = true;
			}

			// The contact also takes the new avatar when it has none of its own; nothing is
			// written unless one of these changed.
			if (buddy.Contact.Avatar == null)
			{
				buddy.Contact.Avatar = newAvatarData;
				shouldSaveToDataBase = true;
			}
			
			if (shouldSaveToDataBase)
			{
				DataContext.SaveChanges();
			}
		}

		private Contact GetContact(long contactId)
		{
			var parameters = new[] { new ObjectParameter("id", contactId) };

			var result = DataContext.CreateQuery<Contact>(RGetContactQuery, parameters).Execute(MergeOption.NoTracking);

			return result.FirstOrDefault();
		}

		private Buddy GetBuddy(string name, BuddyType type)
		{
			var parameters = new[]
								 {
									 new ObjectParameter("buddyType", (long) type),
									 new ObjectParameter("buddy", name),
								 };

			var result = DataContext.CreateQuery<Buddy>(RGetBuddyQuery, parameters)
				.Include("Contact")
				.Include("Contact.Category")
				.Execute(MergeOption.AppendOnly).ToList();
			// Picks the first buddy whose contact has a category with an Id other than 2, or null
			// when none qualifies.
			var buddy = result.FirstOrDefault(b => b.Contact.Category != null && b.Contact.Category.Id != 2);

			return buddy;
		}

		public void Dispose()
		{
			if (_dataContext != null)
			{
				_dataContext.Dispose();
			}
		}
	}
}
