/*
 * Lists the four operations a caller can request on stored data.
 */
namespace DataStore
{
    public enum ActionToDo
    {
        Add,
        Update,
        Remove,
        Select
    }
}
