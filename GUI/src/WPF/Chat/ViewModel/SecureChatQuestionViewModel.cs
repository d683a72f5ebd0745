/*
 * Holds the answers to the save-history question. SaveHistory starts false, and
 * SecureChatQuestionView's Yes button sets it true.
 */
using System.ComponentModel;

namespace GUI.WPF.Chat.ViewModel
{
	[LicenseProvider(typeof(egkUGlTX0DmktRqHEE.eV2KpXFBxUd2YTmGSA))]
	public class SecureChatQuestionViewModel
	{
		public bool ApplyToAllChecked { get; set; }
		
		public bool SaveHistory { get; set; }
		
		public SecureChatQuestionViewModel()
		{
			SaveHistory = false;
		}
	}
}
