using System.IO;
using System.Text;

namespace FPSViewer
{
    /// <summary>
    /// Allows for outputting an xml serialization as a string.
    /// XmlSerializer uses StringWriter which is not utf-8 compatible.
    /// </summary>
    public class UTF8StringWriter : StringWriter
    {
        /// <summary>
        /// Only the reported encoding changes. The text held is still an ordinary .NET string.
        /// </summary>
        public override Encoding Encoding
        {
            get { return Encoding.UTF8; }
        }
    }
}
