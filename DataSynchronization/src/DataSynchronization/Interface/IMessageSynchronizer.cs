namespace DataSynchronization.Interface
{
    public interface IMessageSynchronizer : ISynchronize
    {
    }
}
