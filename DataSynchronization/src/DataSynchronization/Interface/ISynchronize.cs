namespace DataSynchronization.Interface
{
    public interface ISynchronize
    {
        void StartSynchronization();

        void StopSynchronization();

        void ProceedEvents();
    }
}
