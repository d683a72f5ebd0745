/*
 * Drives the reconnect dialog for one call: it sets a localized title, builds the cancel command
 * for that call and watches the call's state changes. When the call reaches Connected or
 * LocalHold, it unsubscribes and closes the dialog, going through WindowsInvoker when
 * InvokeRequired says so. The subscription is also removed when the window closes, so later state
 * changes no longer reach this view model.
 */
using CommunicationProviders.Interfaces;
using GUI.WPF.Calls.Commands;
using GUI.WPF.Calls.View;
using GUI.WPF.ViewModel;
using ElleLia.Enums;
using System;
using System.Windows.Input;

namespace GUI.WPF.Calls.ViewModel
{

    public class ReconnectCallViewModel : ViewModelBase
    {
        private ReconnectCallView _closeRequest;
        private IAbstractCall _call;
        private string _title;
        ICommand _cancelCommand;

        public ReconnectCallViewModel(ReconnectCallView closeRequest, IAbstractCall call)
        {
            _closeRequest = closeRequest;
            _call = call;
            // With a null call, no title is set and no subscription is made, but the cancel
            // command is still created with the null call.
            if (_call != null)
            {
                Title = Locale.Localization.GetString("Reconnect call text");
                _call.CallStateChanged += Call_CallStateChanged;
                // Without a window, nothing removes the handler, and the state handler never
                // closes anything.
                if (_closeRequest != null)
                    _closeRequest.Closed += (s, args) => _call.CallStateChanged -= Call_CallStateChanged;
            }

            CancelCammand = new CancelCallReconnectCommand(_call);
        }

        private void Call_CallStateChanged(object sender, CommunicationProviders.EventsHandling.CallStateChangedEventArgs e)
        {
            switch (e.State)
            {
                case EnuCallStates.Connected:
                case EnuCallStates.LocalHold:
                    {
                        if (_closeRequest != null)
                        {
                            // This unsubscribes from e.Call, the call carried by the event
                            // arguments, rather than from the _call field.
                            e.Call.CallStateChanged -= Call_CallStateChanged;
                            var action = new Action(() =>
                            {
                                _closeRequest.Close();
                            });
                            if (WindowsInvoker.InvokeRequired())
                                WindowsInvoker.Invoke(action);
                            else
                                action.Invoke();
                        }
                        break;
                    }
                default:
                    break;
            }
        }

        /// <summary>
        /// Title and CancelCammand are set only in the constructor and raise no change
        /// notification, so bindings see only the values present when they first read them.
        /// </summary>
        public string Title
        {
            get
            {
                return _title;
            }

            private set
            {
                _title = value;
            }
        }

        /// <summary>
        /// Bindings must refer to this property by its exact name, CancelCammand.
        /// </summary>
        public ICommand CancelCammand
        {
            get
            {
                return _cancelCommand;
            }

            private set
            {
                _cancelCommand = value;
            }
        }
    }
}
