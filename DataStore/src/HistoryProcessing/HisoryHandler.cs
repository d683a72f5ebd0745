/*
 * Declares callbacks and an event contract reporting that history for a contact id was added or
 * cleared.
 */
namespace DataStore.HistoryProcessing
{
    public delegate void HistoryAdd(long idContact);
    
    public delegate void HistoryClear(long idContact);

    public interface IHistory
    {
        event HistoryClear HistoryClearEvent;
        
        event HistoryAdd HistoryAddEvent;
    }
}
