/*
 * Supplies the chat UI's localized strings as bindable read-only properties on one lazily created
 * instance. Each property looks up its text from Localization every time it is read, so nothing is
 * cached. After the language changes, UpdateText raises PropertyChanged for every property, which
 * makes bindings read them again and pick up the new text.
 */
using GUI.WPF.ViewModel;
using Locale;

namespace GUI.WPF.Chat
{
    public class ChatLocalization : ViewModelBase
    {
        /// <summary>
        /// The instance is created on the first read of Instance, and the private constructor
        /// leaves Instance as the only way to obtain it.
        /// </summary>
        private static ChatLocalization _instance;

        private ChatLocalization()
        {
        }

        /// <summary>
        /// Each name here must match a property name exactly, because a misspelt or missing entry
        /// leaves that binding showing the previous language's text. Any property added below needs
        /// a line here too.
        /// </summary>
        public void UpdateText()
        {
            this.OnPropertyChanged("SendButton");
            this.OnPropertyChanged("NoteTooltip");
            this.OnPropertyChanged("ConferenceChat");
            this.OnPropertyChanged("AddToGroupChat");
            this.OnPropertyChanged("Copy");
            this.OnPropertyChanged("CopyAll");
            this.OnPropertyChanged("ViewHistory");
            this.OnPropertyChanged("MakeCall");
            this.OnPropertyChanged("SendSMS");
            this.OnPropertyChanged("ContactDetails");
            this.OnPropertyChanged("SendFile");
            this.OnPropertyChanged("SmileIcon");
            this.OnPropertyChanged("HistorySettings");
            this.OnPropertyChanged("DoYouWantToSave");
            this.OnPropertyChanged("ApplyToAll");
            this.OnPropertyChanged("Yes");
            this.OnPropertyChanged("No");
            this.OnPropertyChanged("MakeScreenshot");
            this.OnPropertyChanged("LoadGroupChatConversation");
            this.OnPropertyChanged("SaveGroupChatConversation");
            this.OnPropertyChanged("CreateSecureSpace");
            this.OnPropertyChanged("Cancel");
            this.OnPropertyChanged("SendTo");
            this.OnPropertyChanged("CopyToClipboard");
            this.OnPropertyChanged("Send");
            this.OnPropertyChanged("CreateSecureChat");
        }

        /// <summary>
        /// Creates the instance on the first read and returns that same object afterwards, so every
        /// binding that goes through Instance listens to one change notifier.
        /// </summary>
        public static ChatLocalization Instance => _instance ?? (_instance = new ChatLocalization());

        /// <summary>
        /// Each getter passes a fixed lookup key to Localization.GetString. The key need not match
        /// the property name; for example, SendButton reads the key "Send Chat Button".
        /// </summary>
        public string SendButton => Localization.GetString("Send Chat Button");

        /// <summary>
        /// NoteTooltip reads the tooltip key that belongs to the send chat button.
        /// </summary>
        public string NoteTooltip => Localization.GetString("Send Chat Button Tooltip");

        public string ConferenceChat => Localization.GetString("Open conference chat");

        public string AddToGroupChat => Localization.GetString("Add to group chat");

        public string Copy => Localization.GetString("Copy");

        public string CopyAll => Localization.GetString("Copy All");

        public string ViewHistory => Localization.GetString("View history");

        public string MakeCall => Localization.GetString("Make call");

        public string SendSMS => Localization.GetString("Send SMS");

        public string ContactDetails => Localization.GetString("Contact details");

        public string SendFile => Localization.GetString("Send file");

        public string SmileIcon => Localization.GetString("Smiley");

        public string HistorySettings => Localization.GetString("History Settings");

        /// <summary>
        /// The key here is a whole question sentence, so translations must keep that exact key text
        /// for the lookup to succeed.
        /// </summary>
        public string DoYouWantToSave => Localization.GetString("Do you want to save for all chats");

        public string ApplyToAll => Localization.GetString("Apply to all");

        public string Yes => Localization.GetString("Yes");

        public string No => Localization.GetString("No");

        public string MakeScreenshot => Localization.GetString("Make a screenshot");

        public string LoadGroupChatConversation => Localization.GetString("Load Group Chat Conversation");

        public string SaveGroupChatConversation => Localization.GetString("Save Group Chat Conversation");

        public string CreateSecureSpace => Localization.GetString("Create a secure space");

        public string Cancel => Localization.GetString("Cancel");

        public string SendTo => Localization.GetString("Send to");

        public string CopyToClipboard => Localization.GetString("Copy to clipboard");

        /// <summary>
        /// Send and SendButton use different keys, so their texts can differ in a given language.
        /// </summary>
        public string Send => Localization.GetString("Send");

        public string CreateSecureChat => Localization.GetString("Create a secure chat");
    }
}
