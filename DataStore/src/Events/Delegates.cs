using DataStore.Operations;

namespace DataStore.Events
{
    public class Delegates
    {
        /// <summary>
        /// Основны делегат, для операций с историей звонков.
        /// </summary>
        public delegate void EventContactHasHistory(object sender, Contact contact, ApplyDeleteHistories  applyDeleteHistories);
    }
}
