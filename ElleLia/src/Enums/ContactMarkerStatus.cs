/*
 * A contact is unmarked, pinned or flagged; exactly one value applies at a time.
 */
namespace ElleLia.Enums
{
    public enum ContactMarkerStatus
    {
        ContactNotMarked,
        ContactIsPinned,
        ContactIsFlagged
    }
}
