/*
 * Persistence helpers for History entities; each method only stages a change on the given
 * ObvoRiaEntities context, which the caller must save.
 */
using System;
using System.Data.Entity.Core;

namespace DataStore
{
    public partial class History
    {
        internal void Add(ObvoRiaEntities dataContext)
        {
            // Every Add assigns a fresh Guid string, overwriting any earlier value.
            Guid = System.Guid.NewGuid().ToString();
            dataContext.AddToHistories(this);
        }

        internal void Update(ObvoRiaEntities dataContext)
        {
            EntityKey key = dataContext.CreateEntityKey("Histories", this);
            object existing;
            // Values are copied only when the key resolves to an existing object; otherwise Update
            // does nothing.
            if (dataContext.TryGetObjectByKey(key, out existing))
            {
                dataContext.ApplyCurrentValues<History>(key.EntitySetName, this);
            }
        }

        internal void Remove(ObvoRiaEntities dataContext)
        {
            dataContext.DeleteObject(this);
        }
    }
}
