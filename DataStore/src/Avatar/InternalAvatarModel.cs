/*
 * Holds one candidate avatar: its bytes, checksum, flags and a database id that defaults to -1
 * when not stored.
 */
namespace DataStore.Avatar
{
	class InternalAvatarModel
	{
		public InternalAvatarModel()
		{
			AvatarDbId = -1;
		}

		public byte[] AvatarImage
		{
			get;
			set;
		}

		public string Checksum
		{
			get;
			set;
		}

		public bool IsReadOnly
		{
			get;
			set;
		}

		public bool IsNewUpload
		{
			get;
			set;
		}

		public long AvatarDbId
		{
			get;
			set;
		}
	}
}
