/*
 * Exposes the text being composed and its caret index, both settable.
 */
namespace ElleLia.Providers
{
    public interface ISmileSelected
    {
        int CaretIndex { get; set; }
        string SendingText { get; set; }
    }
}
