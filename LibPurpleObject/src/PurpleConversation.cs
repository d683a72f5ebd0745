using System;
using System.Runtime.InteropServices;
using LibPurpleObject.Interface;
using NLog;
using ElleLia.Providers;

namespace LibPurpleObject
{
  public partial class PurpleConversation : IDisposable
  {
    #region types

    private struct ConversationProvider
    {
      public DNewConversation newConversation;
      public DWriteIm writeIm;
      public DWriteSystemIm writeSystemIm;
      public DBuddyPresenceChanged presenceChanged;
      public DDestroy destroy;
    }

    public struct Time
    {
      public int sec;
      public int min;
      public int hour;
      public int mday;
      public int mon;
      public int year;
      public int wday;
      public int yday;
      public int isdst;
    }

    private class ConvertedValues
    {
      public string Who { get; set; }
      public string Message { get; set; }
      public DateTime Time { get; set; }
      public PurpleConversationChat Chat { get; set; }
    }

    #endregion

    #region fields

    private static bool _isIncoming = true;
    private ConversationProvider _converstion;
    private IntPtr _converstionProviderPtr;
    private DWriteMessage _writeIm;
    private DDestroyChat _destroy;
    private DWriteSyatemMessage _systemeMessage;
    private DPresenceChanged _presenceChanged;
    private IMTypingStateImp _typingState;
    private ChatType _chatType;

    #endregion

    #region events declaration

    /// <summary>
    /// Event declaration for new chat
    /// </summary>
    public delegate void DNewChat(PurpleConversationChat chat);

    /// <summary>
    /// Event declaration fore message
    /// </summary>
    public delegate void DWriteMessage(PurpleConversationChat chat, string message, DateTime time, PurpleMessageFlags messageType);

    /// <summary>
    /// Event declaration fore message
    /// </summary>
    public delegate void DWriteSyatemMessage(PurpleConversationChat chat, string message, DateTime time);

    /// <summary>
    /// Event declaration for destroy chat
    /// </summary>
    public delegate void DDestroyChat(PurpleConversationChat chat);

    /// <summary>
    /// Event declaration for presence changed
    /// </summary>
    public delegate void DPresenceChanged(PurpleConversationChat chat, PurpleBuddy buddy);

    public PurpleConversation ( )
    {
     
    }

    #endregion

    #region new conversation

    public void Init ( )
    {
      _converstion = new ConversationProvider
      {
        newConversation = NewConversation,
        writeIm = WriteIm,
        writeSystemIm = WriteSysteIm,
        destroy = Destroy,
        presenceChanged = BuddyPresenceChanged,
      };
      _converstionProviderPtr = Marshal.AllocHGlobal(Marshal.SizeOf(_converstion));
      Marshal.StructureToPtr(_converstion, _converstionProviderPtr, false);
      ImportFunctions.InitConversationUIOps( _converstionProviderPtr );
      InitTypingState();
    }

    private void InitTypingState ( )
    {
      _typingState = new IMTypingStateImp ( new IMTypingState() );
    }

    public IntPtr CreateChat(PurpleConversationType type, PurpleAccountImpl account, string name, bool isGroupChat = false)
    {
      _chatType = isGroupChat ? ChatType.GroupChat : ChatType.OutgoingSimpleChat;
      _isIncoming = false;
      var purpleConv = ImportFunctions.purple_conversation_new(type, account.CurrentObject, Marshal.StringToHGlobalAnsi(name));
      return purpleConv;
    }

    public IntPtr ReJoin ( PurpleConversationType type, PurpleAccountImpl account, string name )
    {
      var purpleConv = ImportFunctions.purple_conversation_new ( type, account.CurrentObject, Marshal.StringToHGlobalAnsi ( name ) );
      return purpleConv;
    }

    public void CloseChat(PurpleConversationChat chat)
    {
      ImportFunctions.purple_conversation_destroy( chat.CurrentObject );
    }

    private void NewConversation(IntPtr conv)
    {
      var conName = string.Empty;
      var localIsIncoming = _isIncoming;
      _isIncoming = true;
      if (NewChat == null)
      {
        return;
      }
      NewChat(new PurpleConversationChat( conv ) { IsIncoming = localIsIncoming, ConatctName = conName, ChatType = _chatType} );
      _chatType = ChatType.IncomingSimpleChat;
    }

    #endregion

    #region write converstion

    private DateTime GetDateTime(uint time)
    {
      DateTime retVal;
      DateTime dtNew = DateTime.Now;
      if (time == 0)
      {
        retVal = DateTime.Now;
      }
      else
      {
        TimeSpan timeStamp = new TimeSpan(time);
        dtNew = new DateTime(1970, 1, 1).AddSeconds(time);
        dtNew = dtNew.ToLocalTime();
        retVal = dtNew;
      }
      return retVal;
    }

    private ConvertedValues GetConversationValue(IntPtr conv, string who, string message, uint time)
    {
      ConvertedValues retVal;
      var value = new ConvertedValues
      {
        Chat = new PurpleConversationChat(conv),
        Message = message,
        Who = who,
        Time = GetDateTime(time)
      };
      retVal = value;
      return retVal;
    }

    private void WriteSysteIm(IntPtr conv, [MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef = typeof(Utf8Marshaler))] string who, [MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef = typeof(Utf8Marshaler))] string message, uint time)
    {
      if (_systemeMessage == null)
      {
        return;
      }
      
      var values = GetConversationValue(conv, who, message, time);
      if (LibPurpleFilteredMessages.TryGetMessage(values.Message, out var systemeMessage))
      {
        _systemeMessage(values.Chat, systemeMessage, values.Time);
      }

      LibPurpleFilteredMessages.FileTransferRemouteCanceled(values.Message, out var error);
    }

    private void WriteIm(IntPtr conv, [MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef = typeof(Utf8Marshaler))] string who, [MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef = typeof(Utf8Marshaler))] string message, uint time, PurpleMessageFlags flag)
    {
      if (_writeIm == null)
      {
        return;
      }
      var values = GetConversationValue(conv, who, message, time);
      _writeIm(values.Chat, values.Message, values.Time, flag);
    }

    #endregion 

    #region others
    
    private void BuddyPresenceChanged(IntPtr conv, IntPtr buddy)
    {
      if (_presenceChanged == null)
      {
        return;
      }
      _presenceChanged(new PurpleConversationChat(conv), new PurpleBuddy(new PurpleBuddyImp(buddy)));
    }

    private void Destroy(IntPtr conv)
    {
      if (_destroy == null)
      {
        return;
      }
      _destroy(new PurpleConversationChat(conv));
    }

    #endregion

    #region getter setter

    public DNewChat NewChat { get; set; }

    public DWriteMessage WriteMessage
    {
      get { return _writeIm; }
      set { _writeIm = value; }
    }

    public DWriteSyatemMessage WriteSystemMessage
    {
      get { return _systemeMessage; }
      set { _systemeMessage = value; }
    }

    public DDestroyChat DestroyChat
    {
      get { return _destroy; }
      set { _destroy = value; }
    }

    public DPresenceChanged PresenceChanged
    {
      get { return _presenceChanged; }
      set { _presenceChanged = value; }
    }

    public ITyping Typing => _typingState;

    #endregion

    #region IDisposable

    public void Dispose()
    {
      if (_converstionProviderPtr != IntPtr.Zero)
      {
        Marshal.FreeHGlobal(_converstionProviderPtr);
        _converstionProviderPtr = IntPtr.Zero;
        _converstion.newConversation = null;
        _converstion.writeIm = null;
        _converstion.writeSystemIm = null;
        _converstion.destroy = null;
        _converstion.presenceChanged = null;
      }
      if (_typingState != null)
      {
        _typingState.Dispose();
        _typingState = null;
      }
    }

    ~PurpleConversation()
    {
      Dispose();
    }

    #endregion
  }
} 
