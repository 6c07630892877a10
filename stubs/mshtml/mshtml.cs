// Stand-in for IE's MSHTML interop assembly (Microsoft.mshtml.dll), which no package registry serves.
// Only the interfaces and members that ODD calls; on Windows the WebBrowser's DomDocument is IE's
// document object, elsewhere a caller hands in an object of its own that implements them.
namespace mshtml
{
    public interface IHTMLDocument
    {
    }

    public interface IHTMLDocument2 : IHTMLDocument
    {
        IHTMLElement body { get; }

        IHTMLSelectionObject selection { get; }

        string designMode { get; set; }
    }

    public interface IHTMLDocument3
    {
    }

    public interface IHTMLDocument4
    {
    }

    public interface IHTMLDocument5
    {
    }

    public interface IHTMLElement
    {
        string innerHTML { get; set; }
    }

    public interface IHTMLSelectionObject
    {
        string type { get; }

        object createRange();
    }

    public interface IHTMLTxtRange
    {
        string htmlText { get; }

        void pasteHTML(string html);
    }
}
