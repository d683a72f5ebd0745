/*
 * Builds the smile list from the SmileList setting, which holds XML text deserialized by
 * SmileTemplateList. A failure is logged and yields an empty list, not an exception.
 */
using System;
using System.IO;
using System.Text;
using System.Collections.Generic;

using NLog;

using GUI.Properties;
using GUI.Controls.Chat;

namespace GUI.Controls.Chat.Smiles
{
	public static class SmilesLoader 
	{
		private static readonly Logger RLogger;
		
		static SmilesLoader()
		{
			RLogger = LogManager.GetCurrentClassLogger();
		}

		/// <summary>
		/// Gets predefined list of smiles for chat controls.
		/// </summary>
		/// <returns>List of smiles for control.</returns>
		public static List<GUI.Controls.Smiles.SmileTemplate> GetSmileList()
		{
			var smileList = new List<GUI.Controls.Smiles.SmileTemplate>();
			string serializedList = Settings.Default.SmileList;
			try
			{
				// Surrounding whitespace is trimmed before the text is encoded as UTF-8 bytes and
				// read through a memory stream.
				byte[] byteArray = Encoding.UTF8.GetBytes(serializedList.Trim());
				using (var stream = new MemoryStream(byteArray))
				{
					smileList = GUI.Controls.Smiles.SmileTemplateList.DeserializeFromXML(stream);
				}
			}
			catch (Exception)
			{
				// Any exception, including a null setting reaching Trim, leaves smileList as the
				// empty list created above.
				RLogger.Log(LogLevel.Error, "Error deserializing SmilesList property.");
			}
			return smileList;
		}
	}
}
