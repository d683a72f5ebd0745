/*
 * Holds one check result as a title, a description and a CommunicationCheckStatus. A new instance
 * starts in CHECK with empty strings, and SetState replaces all three values at once.
 */
namespace GUI.WPF.CommunicationCheck.Model
{
    public class CommunicationCheckState
    {
        private string _title;
        private string _description;
        private CommunicationCheckStatus _status;

        public string Title 
        { 
            get { return _title; } 
        }

        public string Description 
        { 
            get { return _description; } 
        }

        public CommunicationCheckStatus Status 
        {
            get { return _status; }
        }

        public CommunicationCheckState()
        {
            _status = CommunicationCheckStatus.CHECK;
            _title = _description = string.Empty;

            return;
        }

        public void SetState(string title, string description, CommunicationCheckStatus status)
        {
            _status = status;
            _title = title;
            _description = description;

            return;
        }

        public override string ToString()
        {
            // Returns only the status name, for example "FAIL", leaving out the title and
            // description.
            return (Status.ToString());
        }
    }
}
