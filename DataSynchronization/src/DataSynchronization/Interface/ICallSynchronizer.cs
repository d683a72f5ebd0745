namespace DataSynchronization.Interface
{
    public interface ICallSynchronizer : ISynchronize
    {
    }
}
