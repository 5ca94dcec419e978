// Stand-in for the mshtml primary interop assembly (Microsoft.mshtml, the Internet Explorer
// document object model; not served by any registry here): the document interface that
// CalbeTro.Platform.InProductDiscovery hands from the WebBrowser's DomDocument to its page
// controllers. No member of it is called here.
using System.Runtime.InteropServices;

namespace mshtml
{
    [ComImport, Guid("332C4425-26CB-11D0-B483-00C04FD90119"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IHTMLDocument2
    {
    }
}
