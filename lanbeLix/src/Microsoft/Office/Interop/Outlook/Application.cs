using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Outlook
{
    /// <summary>
    /// The mail client's application object; "new Application()" creates the ApplicationClass COM
    /// object, which needs the mail client installed.
    /// </summary>
    [ComImport]
    [Guid("00063001-0000-0000-C000-000000000046")]
    [CoClass(typeof(ApplicationClass))]
    public interface Application : _Application
    {
    }

    /// <summary>
    /// COM class of the mail client's application object.
    /// </summary>
    [ComImport]
    [Guid("0006F03A-0000-0000-C000-000000000046")]
    public class ApplicationClass
    {
    }
}
