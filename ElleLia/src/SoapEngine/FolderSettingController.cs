/*
 * Keeps the folder settings last passed to UpdateFoldersSettings and hands them out through
 * ConfigFolders, which is null before the first call.
 */
using ElleLia.SoapEngine.Interfaces;

namespace ElleLia.SoapEngine
{
	public class FolderSettingController : IFoldersSettings
	{
		public void UpdateFoldersSettings(IConfigFolders configFolders)
		{
			_configFolders = configFolders;
		}

		public IConfigFolders ConfigFolders
		{
			get { return _configFolders; }
		}

		private IConfigFolders _configFolders;
	}
}
