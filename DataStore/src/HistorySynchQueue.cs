/*
 * Persistence helpers for queue entries, shaped like those of History: Add stages an insert,
 * Update copies values onto an object found by key, Remove marks it deleted.
 */
using System.Data.Entity.Core;

namespace DataStore
{
    public partial class HistorySynchQueue
    {
        internal void Add(ObvoRiaEntities dataContext)
        {
            dataContext.AddToHistorySynchQueues(this);
        }

        internal void Update(ObvoRiaEntities dataContext)
        {
            // The key comes from this instance's Id; if no object matches it, nothing is applied.
            EntityKey key = dataContext.CreateEntityKey("HistorySynchQueues", this);
            object existing;
            if (dataContext.TryGetObjectByKey(key, out existing))
            {
                dataContext.ApplyCurrentValues<HistorySynchQueue>(key.EntitySetName, this);
            }
        }

        internal void Remove(ObvoRiaEntities dataContext)
        {
            dataContext.DeleteObject(this);
        }
    }
}
