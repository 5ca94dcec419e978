/*
 * Reports UTF-8 as its encoding, so XML serialized into it declares utf-8 instead of the utf-16 of
 * a plain StringWriter.
 */
using System.IO;
using System.Text;

namespace ReportSettingsStorage
{
    public class UTF8StringWriter : StringWriter
    {
        public override Encoding Encoding
        {
            get { return Encoding.UTF8; }
        }
    }
}
