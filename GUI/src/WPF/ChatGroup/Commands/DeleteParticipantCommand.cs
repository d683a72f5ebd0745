/*
 * Wraps the removal of one participant from the current multi-group chat as a WPF command. The
 * constructor stores the participant view model. Execute passes that participant's
 * ParticipantModel to the group chat manager's current chat. Dispose clears the reference.
 */
namespace GUI.WPF.ChatGroup.Commands {
    #region Using Directives

    using System;
    using System.Windows.Input;
    using CommunicationProviders.MultiGroupChat;
    using GUI.WPF.MultiGroupChat.ViewModel;

    #endregion

    public class DeleteParticipantCommand : ICommand, IDisposable {
        #region Fields

        private ParticipantViewModel _participant;

        #endregion Fields

        #region Constructors

        public DeleteParticipantCommand(ParticipantViewModel participant) {
            this._participant = participant;
        }

        #endregion Constructors

        #region Events

        private EventHandler _canExecuteChanged;

        public event EventHandler CanExecuteChanged {
            add { this._canExecuteChanged += value; }
            remove { this._canExecuteChanged -= value; }
        }

        #endregion Events

        #region Methods

        /// <summary>
        /// Always enabled; this class stores CanExecuteChanged handlers but never raises them.
        /// </summary>
        public bool CanExecute(object parameter) {
            return true;
        }

        public void Execute(object param) {
            // The command acts only while a participant is held, so a call after Dispose does
            // nothing.
            if (this._participant != null) {
                GroupChatManager.Instance.CurrentMultiGroupChat.DeleteParticipant(this._participant.ParticipantModel, false);
            }
        }

        public void Dispose() {
            this._participant = null;
        }

        #endregion Methods
    }
}
