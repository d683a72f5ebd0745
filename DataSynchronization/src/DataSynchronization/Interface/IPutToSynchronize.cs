namespace DataSynchronization.Interface
{
    public interface IPutToSynchronize
    {
        void PutHistoryToSynch(long historyId);

        void PutGChatHistoryToSynch(long idGChatHistory);
    }
}
