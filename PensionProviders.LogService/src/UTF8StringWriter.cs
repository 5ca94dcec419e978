/*
 * StringWriter reporting UTF-8, so serialized XML declares utf-8 rather than utf-16.
 */
using System.IO;
using System.Text;

namespace PensionProviders.LogService
{
    public class UTF8StringWriter : StringWriter
    {
        public override Encoding Encoding
        {
            get { return Encoding.UTF8; }
        }
    }
}
