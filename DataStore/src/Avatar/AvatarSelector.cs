/*
 * Keeps an ordered list of candidate avatars for one contact plus a selected position, and saves
 * the choice back through ContactListMethods. Index 0 holds the read-only default image from the
 * constructor. Loading appends buddy avatars, stored custom avatars and the contact's own avatar,
 * dropping any whose checksum is already present. New uploads and removals of stored avatars are
 * recorded in memory and written only when SaveAvatars runs.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using DataStore.Operations;

namespace DataStore.Avatar
{
	public class AvatarSelector
	{
		/// <summary>
		/// Index into _avatars; 0 means the default image, which SaveAvatars turns into clearing
		/// the contact's avatar.
		/// </summary>
		private int _selectedAvatarPosition;

		private readonly List<InternalAvatarModel> _avatars = new List<InternalAvatarModel>();
		/// <summary>
		/// Avatars with a database id removed since loading; they are deleted from storage on save.
		/// </summary>
		private readonly List<InternalAvatarModel> _removedAvatars = new List<InternalAvatarModel>();
		private Contact _contact;

		public AvatarSelector(Image defaultAvatarImage)
		{
			var defaultAvatar = new InternalAvatarModel
			{
				AvatarImage = AvatarConversion.GetAvatarByteArray(defaultAvatarImage),
				IsReadOnly = true,
				Checksum = Checksum.CalculateChecksum(defaultAvatarImage)
			};

			_avatars.Add(defaultAvatar);
		}

		public void LoadAvatarForContact(long contactId)
		{
			_contact = ContactListMethods.Instance.GetContactById(contactId, false);
			if (_contact == null)
			{
				return;
			}

			// The order matters. Buddy avatars are added without moving the selection. Then each
			// custom avatar, and finally the contact's avatar, is selected as it is inserted or
			// matched, so the selection ends on the contact's current avatar when that avatar
			// decodes.
			LoadAvatarsFromBuddies();
			LoadCustomAvatarsForContact();
			LoadAvatarsFromContact();
		}

		public bool UploadNewCustomAvatar(byte[] avatar)
		{
			if (!ValidateByteStream(avatar))
			{
				return false;
			}
			var uploaded = new InternalAvatarModel
			{
				AvatarImage = avatar,
				Checksum = Checksum.CalculateChecksum(avatar),
				IsNewUpload = true
			};
			// A duplicate of an existing entry only selects that entry, so it is not marked as a
			// new upload.
			InsertCustomAvatar(uploaded);

			return true;
		}

		#region Move avatar

		public void MoveAvatarRight()
		{
			_selectedAvatarPosition++;
			if (_selectedAvatarPosition >= _avatars.Count)
			{
				// Wrapping skips index 0. With [default, A, B], moving right from B lands on A;
				// only a list holding just the default stays at 0.
				_selectedAvatarPosition = _avatars.Count > 1 ? 1 : 0;
			}
		}

		public void MoveAvatarLeft()
		{
			if (_selectedAvatarPosition == 1 && _avatars.Count > 1)
			{
				// From index 1 the move wraps to the last entry instead of reaching the default at
				// 0; from 0 it also wraps to the last entry.
				_selectedAvatarPosition = _avatars.Count - 1;
				return;
			}
			_selectedAvatarPosition--;
			if (_selectedAvatarPosition < 0)
			{
				_selectedAvatarPosition = _avatars.Count - 1;
			}
		}

		#endregion

		public void SaveAvatars(Contact contact, bool ignoreBuddyAvatar)
		{
			_contact = contact;
			StoreCustomAvatars();
			if (_selectedAvatarPosition == 0)
			{
				ContactListMethods.Instance.SetContactAvatar(null, _contact, false);
			}
			else
			{
				ContactListMethods.Instance.SetContactAvatar(CurrentAvatarImage, _contact, ignoreBuddyAvatar);
			}
		}

		public void RemoveCurrentAvatar()
		{
			var avatarToRemove = _avatars[_selectedAvatarPosition];

			// Only entries loaded from storage have an id above 0; a removed new upload simply
			// disappears and is never inserted.
			if (avatarToRemove.AvatarDbId > 0)
			{
				_removedAvatars.Add(avatarToRemove);
			}

			_avatars.RemoveAt(_selectedAvatarPosition);
			// Stepping back and then right keeps the same index, which now holds the next entry,
			// or wraps. Removing B from [default, A, B] selects A.
			_selectedAvatarPosition--;
			MoveAvatarRight();
		}

		public IEnumerable<byte[]> NewAvatars
		{
			get
			{
				return _avatars
					.Where(a => a.IsNewUpload)
					.Select(a => a.AvatarImage).ToList();
			}
		}

		#region Avatar properties

		public bool IsCurrentAvatarReadOnly
		{
			get
			{
				return _avatars[_selectedAvatarPosition].IsReadOnly;
			}
		}

		public bool IsCurrentAvatarDefaultImage
		{
			get
			{
				return _selectedAvatarPosition == 0;
			}
		}

		public byte[] CurrentAvatarImage
		{
			get
			{
				return _avatars[_selectedAvatarPosition].AvatarImage;
			}
		}
		#endregion

		#region Load avatars

		private bool ValidateByteStream(byte[] avatar)
		{
			// Decodability is the only test: the decoded image is disposed at once, and a null
			// result counts as invalid.
			using (var image = AvatarConversion.GetAvatarImage(avatar))
			{
				return image != null;
			}
		}

		private void LoadAvatarsFromBuddies()
		{
			var avatars = _contact.Buddies.Where(buddy => buddy.Avatar != null).Select(buddy => buddy.Avatar);
			foreach (var avatar in avatars)
			{
				var newAvatar = new InternalAvatarModel { AvatarImage = avatar, Checksum = Checksum.CalculateChecksum(avatar), IsReadOnly = true };
				if (IsAvatarAlreadyInCollection(newAvatar) || !ValidateByteStream(avatar))
				{
					continue;
				}

				_avatars.Add(newAvatar);
			}
		}

		private void LoadAvatarsFromContact()
		{
			if (_contact.Avatar != null && ValidateByteStream(_contact.Avatar))
			{
				var avatarModel = new InternalAvatarModel { AvatarImage = _contact.Avatar, Checksum = Checksum.CalculateChecksum(_contact.Avatar) };
				InsertCustomAvatar(avatarModel);
			}
		}

		private void InsertCustomAvatar(InternalAvatarModel avatarModel)
		{
			var isAlreadyAvatar = false;
			for (var i = 0; i < _avatars.Count; i++)
			{
				if (avatarModel.Checksum == _avatars[i].Checksum)
				{
					isAlreadyAvatar = true;
					_selectedAvatarPosition = i;
					break;
				}
			}

			if (!isAlreadyAvatar)
			{
				_avatars.Add(avatarModel);
				_selectedAvatarPosition = _avatars.Count - 1;
			}
		}

		private void LoadCustomAvatarsForContact()
		{
			var customAvatars = ContactListMethods.Instance.GetCustomAvatars(_contact);
			foreach (var customAvatar in customAvatars)
			{
				if (ValidateByteStream(customAvatar.Avatar))
				{
					var cavatarModel = new InternalAvatarModel
					{
						AvatarImage = customAvatar.Avatar,
						Checksum = Checksum.CalculateChecksum(customAvatar.Avatar),
						AvatarDbId = customAvatar.Id
					};
					InsertCustomAvatar(cavatarModel);
				}
			}
		}

		#endregion

		#region Store avatars

		private void StoreCustomAvatars()
		{
			RemoveDeletedAvatars();
			InsertNewAvatars();
		}

		private void RemoveDeletedAvatars()
		{
			var removedAvatarIds = _removedAvatars.Select(a => a.AvatarDbId);
			ContactListMethods.Instance.DeleteCustomAvatars(removedAvatarIds);
		}

		private void InsertNewAvatars()
		{
			var newUploads = _avatars
				.Where(a => a.IsNewUpload)
				.Select(a => a.AvatarImage);

			ContactListMethods.Instance.InsertNewCustomAvatars(newUploads, _contact);
		}

		#endregion

		private bool IsAvatarAlreadyInCollection(InternalAvatarModel avatar)
		{
			return _avatars.Any(a => a.Checksum == avatar.Checksum);
		}
	}
}
