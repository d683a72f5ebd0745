using System.Windows.Input;
using CommunicationProviders;
using CommunicationProviders.Providers.CounterPath;
using ElleLia.Enums;
using GUI.Calls;
using GUI.Enums;
using GUI.WPF.Calls.Commands;
using GUI.WPF.Commands;
using GUI.WPF.ViewModel;
using Localization = Locale.Localization;

namespace GUI.WPF.Calls.ViewModel
{
    /// <summary>
    /// The calls window: the number typed on its keypad is called through the SIP calls; while the
    /// active line's call is connected the keys go to it as DTMF tones.
    /// </summary>
    public class CallsViewModel : ViewModelBase
    {
        private string _phoneNumber = string.Empty;
        private string _dtmf = string.Empty;
        private string _inputDtmf;

        public CallsViewModel()
        {
            SendDTMFCommand = new SendDTMFCommand(this);
            CallCommand = new SimpleCommand(() =>
                CallsCommandFactory.Instance.SipCallCommadFactory.Call.Execute(string.Empty, PhoneNumber, -1, VoIPType.PhoneNumber));
            HangUpCommand = new SimpleCommand(() => LinesManager.Instance.HangupActiveSIP());
        }

        public ICommand SendDTMFCommand { get; private set; }

        public ICommand CallCommand { get; private set; }

        public ICommand HangUpCommand { get; private set; }

        public bool DTMFIsEnable
        {
            get
            {
                var call = LinesManager.Instance == null ? null : LinesManager.Instance.GetCall(LinesManager.Instance.ActiveLine);
                return call != null && call.State == EnuCallStates.Connected;
            }
        }

        /// <summary>The contact the number was picked from, -1 for a typed number.</summary>
        public long ContactId
        {
            get { return _contactId; }
            set
            {
                _contactId = value;
                OnPropertyChanged("ContactId");
            }
        }

        public string DisplayName
        {
            get { return _displayName; }
            set
            {
                _displayName = value;
                OnPropertyChanged("DisplayName");
            }
        }

        private long _contactId = -1;
        private string _displayName;

        public string PhoneNumber
        {
            get { return _phoneNumber; }
            set
            {
                _phoneNumber = value;
                OnPropertyChanged("PhoneNumber");
            }
        }

        /// <summary>The tones sent to the call so far.</summary>
        public string DTMF
        {
            get { return _dtmf; }
            set
            {
                _dtmf = value;
                OnPropertyChanged("DTMF");
            }
        }

        /// <summary>The key pressed last; sent as a tone while the call is connected.</summary>
        public string InputDTMF
        {
            get { return _inputDtmf; }
            set
            {
                _inputDtmf = value;
                if (DTMFIsEnable)
                {
                    ProviderFactory.CounterPath.PlayDtmf(value);
                }
            }
        }

        public string Title
        {
            get { return Localization.GetString("CallsWindowLabel"); }
        }

        public void UpdateText()
        {
            OnPropertyChanged("Title");
        }
    }
}
