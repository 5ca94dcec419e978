/*
 * Converts between strings and streams using the system default ANSI encoding, so text round-trips
 * only for characters that code page can represent.
 */
using System.IO;
using System.Text;

namespace lanbeLix.Model
{
    public static class Extensions
    {
        internal static Stream ToStream(this string value)
        {
            var stream = new MemoryStream();
            // The final true leaves the MemoryStream open when the writer is disposed; disposing
            // still flushes the text into it.
            using (var sw = new StreamWriter(stream, Encoding.Default, 256, true))
            {
                sw.Write(value);
            }

            // Rewinds the stream so the caller reads from the first byte.
            stream.Position = 0;
            return stream;
        }

        internal static string FromStream(this Stream value)
        {
            // Reads from the stream's current position, honours a byte-order mark if present, and
            // leaves the stream open for the caller.
            using (var sr = new StreamReader(value, Encoding.Default, true, 256, true))
            {
                return sr.ReadToEnd();
            }
        }
    }
}
