using NLog;
using System;
using System.Runtime.InteropServices;


namespace LibPurpleObject
{
    public class PurpleConversationChat : PurpleObject
    {
        protected PurpleAccountImpl _account;

        private PurpleConvChat _purpleConvChat;
        private PurpleConvIm _purpleConvIm;
        private string _contactName;
        private ElleLia.Providers.ChatType _chatType;
        private bool _incoming;

        public PurpleConversationChat(IntPtr obj):base(obj)
        {
            _contactName = String.Empty;
            Init(obj);
        }

        protected virtual void Init(IntPtr obj)
        {
            //Получение аккаунта
            IntPtr accountPtr = ImportFunctions.purple_conversation_get_account(obj);
            _account = new PurpleAccountImpl(accountPtr);

            //Интерфейс конференций
            IntPtr chatDatePtr = ImportFunctions.purple_conversation_get_chat_data(obj);
            _purpleConvChat = new PurpleConvChat(chatDatePtr);

            //Интерфейс собеседников
            IntPtr imDatePtr = ImportFunctions.purple_conversation_get_im_data(obj);
            _purpleConvIm = new PurpleConvIm(imDatePtr);
        }

        public virtual IntPtr Handle { get { return CurrentObject; } }

        #region Materials
        public ElleLia.Providers.ChatType ChatType { get => _chatType; set => _chatType = value; }
        public string Title
        {
            get
            {
                return PtrToString(ImportFunctions.purple_conversation_get_title(CurrentObject));
            }
            set
            {
                IntPtr ptr = StringToPtr(value);
                ImportFunctions.purple_conversation_set_title(CurrentObject, ptr);
                Marshal.FreeHGlobal(ptr);
            }
        }
        public virtual string Name
        {
            get
            {
                return PtrToString(ImportFunctions.purple_conversation_get_name(CurrentObject));
            }
            set
            {
                IntPtr ptr = StringToPtr(value);
                ImportFunctions.purple_conversation_set_name(CurrentObject, ptr);
                Marshal.FreeHGlobal(ptr);
            }
        }
        public IntPtr NameIntPtr
        {
            get
            {
                return ImportFunctions.purple_conversation_get_name(CurrentObject);
            }

        }
        public string ConatctName { get => _contactName; set => _contactName = value; }
        public PurpleAccountImpl Account { get => _account;  }
        public PurpleConvChat PurpleConvChat { get => _purpleConvChat;  }
        public PurpleConvIm PurpleConvIm { get => _purpleConvIm;  }
        public bool IsIncoming { get => _incoming; set => _incoming = value; }

        public PurpleConnection Connection
        {
            get
            {
                return GetConnection();
            }
        }

        #endregion


        #region Functions

        private PurpleConnection GetConnection()
        {
            IntPtr connectionPtr = ImportFunctions.purple_conversation_get_gc(CurrentObject);
            if (connectionPtr != IntPtr.Zero)
            {
                return new PurpleConnection(connectionPtr);
            }
            else
            {
                return null;
            }
        }
        #endregion



    }
}
