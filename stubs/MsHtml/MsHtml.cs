// Stand-in for the mshtml interop assembly (the browser's HTML document COM interfaces), which no
// registry serves: only the interfaces and members GUI calls, declared as IDispatch interfaces so
// that a real browser document answers them through late binding. It does no work of its own.
namespace mshtml
{
    using System.Runtime.InteropServices;

    [ComImport, Guid("332C4425-26CB-11D0-B483-00C04FD90119"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IHTMLDocument2
    {
        IHTMLElementCollection all { get; }

        IHTMLElement body { get; }

        object bgColor { get; set; }

        string title { get; set; }

        IHTMLWindow2 parentWindow { get; }

        IHTMLStyleSheetsCollection styleSheets { get; }

        IHTMLSelectionObject selection { get; }

        IHTMLElement createElement(string eTag);

        IHTMLStyleSheet createStyleSheet(string bstrHref, int lIndex);
    }

    /// <summary>The browser's HTML document object, as the client tests a document for it.</summary>
    [ComImport, Guid("626FC520-A41E-11CF-A731-00A0C9082637"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface HTMLDocument : IHTMLDocument2
    {
    }

    [ComImport, Guid("3050F1FF-98B5-11CF-BB82-00AA00BDCE0B"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IHTMLElement
    {
        string innerHTML { get; set; }

        string innerText { get; set; }

        object getAttribute(string strAttributeName, int lFlags);
    }

    [ComImport, Guid("3050F21F-98B5-11CF-BB82-00AA00BDCE0B"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IHTMLElementCollection
    {
        object tags(object tagName);
    }

    [ComImport, Guid("332C4427-26CB-11D0-B483-00C04FD90119"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IHTMLWindow2
    {
        void scrollTo(int x, int y);
    }

    [ComImport, Guid("3050F37E-98B5-11CF-BB82-00AA00BDCE0B"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IHTMLStyleSheetsCollection
    {
        int length { get; }

        object item(object pvarIndex);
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

    [ComImport, Guid("3050F28B-98B5-11CF-BB82-00AA00BDCE0B"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IHTMLScriptElement
    {
        string type { get; set; }

        string text { get; set; }
    }

    [ComImport, Guid("3050F5DA-98B5-11CF-BB82-00AA00BDCE0B"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IHTMLDOMNode
    {
        IHTMLDOMNode appendChild(IHTMLDOMNode newChild);
    }
}
