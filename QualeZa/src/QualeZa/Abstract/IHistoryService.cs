namespace QualeZa.Abstract
{
    using System;
    using DataSynchronization.Delegates;

    public interface IHistoryService
    {
        event CloudSynchHandler OnMessageSynchronized;

        event EventHandler OnSynchronizationCompleted;

        void CloudSynchMessages(object sender, CloudMessageSynchArgs args);
    }
}
