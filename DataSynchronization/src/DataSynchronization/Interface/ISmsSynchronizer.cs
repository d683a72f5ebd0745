/*
 * Declares a synchronizer that also handles externally reported SMS sync events.
 */
using ElleLia.SoapEngine.EventHandlers;

namespace DataSynchronization.Interface
{
    public interface ISmsSynchronizer : ISynchronize
    {
        void SMSMesageSyncEvent(object sender, ExternalSynchArgs e);
    }
}
