/*
 * Minimal links object holding only a self HREF.
 */
namespace LyncWrapper.JSON
{
    public class TopLinks
    {
        public HREF self { get; private set; }
    }
}
