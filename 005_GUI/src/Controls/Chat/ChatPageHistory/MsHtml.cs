// The members of the browser's HTML document COM interfaces that ConversationHistory calls,
// declared here because no package serves the mshtml interop assembly; called through IDispatch.
namespace mshtml
{
    using System.Runtime.InteropServices;

    [ComImport, Guid("332C4425-26CB-11D0-B483-00C04FD90119"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IHTMLDocument2
    {
        IHTMLStyleSheetsCollection styleSheets { get; }

        IHTMLSelectionObject selection { get; }

        IHTMLStyleSheet createStyleSheet(string bstrHref, int lIndex);
    }

    [ComImport, Guid("3050F37E-98B5-11CF-BB82-00AA00BDCE0B"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IHTMLStyleSheetsCollection
    {
        int length { get; }
    }

    [ComImport, Guid("3050F2E3-98B5-11CF-BB82-00AA00BDCE0B"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IHTMLStyleSheet
    {
        string cssText { get; set; }
    }

    [ComImport, Guid("3050F25A-98B5-11CF-BB82-00AA00BDCE0B"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IHTMLSelectionObject
    {
        object createRange();

        void empty();
    }

    [ComImport, Guid("3050F220-98B5-11CF-BB82-00AA00BDCE0B"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IHTMLTxtRange
    {
        string text { get; set; }
    }
}
