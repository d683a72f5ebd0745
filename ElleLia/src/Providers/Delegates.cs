using System;
using ElleLia.Enums;

namespace ElleLia.Providers
{
    public delegate void HistoryEventDelegate(object sender, string message, DateTime time);
    public delegate void ChatCreatedDelegate(object sender, ChatCreatedEventsArgs args);
    public delegate void AddRecordPathInhistory(long historyId,string recordPath);
    public delegate void BuddyChanged(AbstractAccount account, BuddyChangedArgs args);
    public delegate void ParticipantsTextStatusEventHandler(object sender, ParticipantsTextStatusArgs e);
    public delegate void CheckMessageEventHandler(object sender, CheckMessageArgs args);
    public delegate void IncomingMessageEventHandler(object sender, IncomingMessageArgs e);
    public delegate void ChatClosedEventHandler(object sender, IAbstractChat chat);
    public delegate void PresenceChangedEventHandler(object sender, EnuBuddyStatus status);
    public delegate void IncommingSystemMessage(object sender, SystemMessageArgs messageArgs);
    public delegate void HistoryCalbackHandler(object sender, string message, DateTime time);
    public delegate void NewChat(BaseChat chat);
    /// <summary>
    /// Тип чата создается при создании чата
    /// Для файлтрансфера создается чат с типом не используемый 
    /// </summary>
    public enum ChatType
    {
        IncomingSimpleChat,
        OutgoingSimpleChat,
        GroupChat, // групповой чат (выходит новый чат с выбранным контактом) 
        UnusedChat // Если создаем файл трансфер, отправляя/получая одновременно
    }

    public enum NotifyTypingMessageType
    {
        Reading, //Читает
        Writing, //Печатает
        WritingAsAngry, //Пишет сердито
        WritingAsCat, //Пишет как кошка
        Unknown //Неизвестно
    }
}
