using System;
using LibPurpleObject.Interface;

namespace LibPurpleObject
{
    /// <summary>
    /// Сигналы libpurple о наборе текста собеседником и отправка своего состояния.
    /// </summary>
    public class IMTypingState : IDisposable
    {
        private readonly ImportFunctions.NPointer3 _typing;
        private readonly ImportFunctions.NPointer3 _stopped;

        public IMTypingState()
        {
            _typing = (account, name, data) => Changed?.Invoke(account, PurpleObject.PtrToString(name), true);
            _stopped = (account, name, data) => Changed?.Invoke(account, PurpleObject.PtrToString(name), false);
            ImportFunctions.ConnectTyping(_typing, _stopped);
        }

        internal Action<IntPtr, string, bool> Changed { get; set; }

        public void Send(PurpleConversationChat conversation, PurpleTypingState state)
        {
            PurpleConnection connection = conversation.Connection;
            ImportFunctions.SendTyping(connection == null ? IntPtr.Zero : connection.CurrentObject, conversation.NameIntPtr, state);
        }

        public void Dispose()
        {
            Changed = null;
        }
    }

    public class IMTypingStateImp : ITyping, IDisposable
    {
        private readonly IMTypingState _state;

        public IMTypingStateImp(IMTypingState state)
        {
            _state = state;
            _state.Changed = OnChanged;
        }

        public event EventHandler<Delegates.TypingStateArgs> StartingTyping;
        public event EventHandler<Delegates.TypingStateArgs> EndTyping;

        public void SendStartingTyping(PurpleConversationChat conversation)
        {
            _state.Send(conversation, PurpleTypingState.PURPLE_TYPING);
        }

        public void SendEndTyping(PurpleConversationChat conversation)
        {
            _state.Send(conversation, PurpleTypingState.PURPLE_NOT_TYPING);
        }

        private void OnChanged(IntPtr account, string name, bool typing)
        {
            var args = new Delegates.TypingStateArgs(new PurpleAccountImpl(account), name);
            (typing ? StartingTyping : EndTyping)?.Invoke(this, args);
        }

        public void Dispose()
        {
            _state.Dispose();
        }
    }
}
