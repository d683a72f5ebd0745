/*
 * Event argument types that carry history changes: ids of removed rows, a DataTable of rows to
 * add, or the id of one synchronized row.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace DataStore.HistoryProcessing
{
    #region EventAddHistoryArgs

    public class EventRemoveHistoryArgs : EventArgs
    {
        /// <summary>
        /// Set only by the constructor, exactly as the caller passed it.
        /// </summary>
        public IEnumerable<long> HistoryId { get; private set; }

        public EventRemoveHistoryArgs(IEnumerable<long> historyId)
        {
            HistoryId = historyId;
        }
    }

    public class EventAddHistoryArgs : EventArgs
    {
        /// <summary>
        /// The table handed to the constructor; it can be read but not replaced from outside.
        /// </summary>
        public DataTable HistoryToAdd { get; private set; }

        public EventAddHistoryArgs(DataTable history)
        {
            HistoryToAdd = history;
        }
    }

    /// <summary>
    /// Occurs when synchServerHistory added to DB
    /// </summary>
    public class EventAddSynchHistory : EventArgs
    {
        /// <summary>
        /// Id of the single synchronized History row that was added.
        /// </summary>
        public long HistoryId { get; private set; }

        public EventAddSynchHistory(long historyId)
        {
            HistoryId = historyId;
        }
    }

    #endregion
}
