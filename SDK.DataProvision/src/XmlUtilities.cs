/*
 * Converts values of a type parameter T with XmlSerializer. The writers turn an object into a
 * stream, file, string, XmlDocument or XmlElement, and the readers turn a stream, file, string or
 * element back into T. Failures are handled in different ways. ToStream, ToFile and FromStream log
 * through Logger and return false or default(T). ToString logs and then rethrows. FromString
 * swallows errors silently, and FromFile silently swallows errors from opening the file. The
 * XmlDocument and raw-file helpers let exceptions reach the caller.
 */
using System;
using System.Xml;
using System.IO;
using System.Text;
using System.Xml.Serialization;

namespace SDK.DataProvision
{
    /// <summary>
    /// Refactored version of earlier codebase XmlSerialization - converted to a static class
    /// that makes it rather easier to serialize and deserialize messages.
    /// </summary>
    public static class XmlUtilities
    {
        /// <summary>
        /// Serialize to stream
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="item"></param>
        /// <param name="stream"></param>
        public static bool ToStream<T>(T item, Stream stream)
        {
            // The serializer is built outside the try, so a type that XmlSerializer cannot handle
            // throws to the caller instead of being logged.
            XmlSerializer s = new XmlSerializer(typeof(T));
            try
            {
                // Disposing the XmlTextWriter also closes the underlying stream, so ToFile can
                // pass in a new FileStream without closing it itself.
                using (XmlTextWriter xw = new XmlTextWriter(stream, Encoding.UTF8))
                {
                    s.Serialize(xw, item);
                }
                return true;
            }
            catch (Exception e)
            {
                Logger.Log(e, "Failed to serialize object of type " + typeof(T).ToString());
            }
            return false;
        }

        public static string ToString<T>(T item)
        {
            string result = string.Empty;
            XmlSerializer s = new XmlSerializer(typeof(T));
            try
            {
                // UTF8StringWriter makes the XML declaration say utf-8 instead of the utf-16 that
                // a plain StringWriter reports.
                using (StringWriter writer = new UTF8StringWriter())
                {
                    s.Serialize(writer, item);
                    result = writer.ToString();
                }
            }
            catch (Exception e)
            {
                Logger.Log(e, "Failed to serialize object of type " + typeof(T).ToString() + " to string.");
                // This is the only writer that rethrows after logging, so callers such as
                // XmlScrambler.ScrambleToFile see the failure.
                throw;
            }
            return result;
        }

        public static XmlDocument ToXmlDocument<T>(T item)
        {
            XmlDocument result = new XmlDocument();
            XmlSerializer s = new XmlSerializer(typeof(T));
            using (MemoryStream stream = new MemoryStream())
            {
                using (StreamWriter writer = new StreamWriter(stream, Encoding.UTF8))
                {
                    s.Serialize(writer, item);
                    // Rewinds the memory stream so that Load reads the serialized bytes from the
                    // beginning.
                    stream.Position = 0;

                    result.Load(stream);
                }
            }
            return result;
        }

        public static XmlElement ToXmlElement<T>(T item)
        {
            return ToXmlDocument<T>(item).DocumentElement;
        }

        /// <summary>
        /// Write a UTF8 encoded file standless
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="serializableItem"></param>
        /// <param name="folderPath"></param>
        /// <param name="fileName"></param>
        public static bool ToFile<T>(T serializableItem, string folderPath, string fileName)
        {
            // Path.Combine joins the two parts, and a rooted fileName replaces the folder
            // completely.
            string fullPath = Path.Combine(folderPath, fileName);
            return ToFile<T>(serializableItem, fullPath);
        }

        public static bool ToFile<T>(T serializableItem, string fullPath)
        {
            try
            {
                // FileMode.Create truncates an existing file. An error while opening the file is
                // logged here and returns false, while serialization errors are logged inside
                // ToStream.
                return ToStream<T>(serializableItem, new FileStream(fullPath, FileMode.Create, FileAccess.Write));
            }
            catch (Exception e)
            {
                Logger.Log(e, "Unable to write xml file " + fullPath);
            }
            return false;
        }

        // Deserialisations

        public static T FromStream<T>(Stream stream)
        {
            T result = default(T);
            if (stream != null)
            {
                XmlSerializer s = new XmlSerializer(typeof(T));
                // The StreamReader owns the stream, so the caller's stream is closed after the
                // read whether it succeeds or fails.
                using (TextReader r = new StreamReader(stream))
                {
                    try
                    {
                        // A failed read leaves result at default(T), which is null for reference
                        // types. XmlScrambler.FromFile depends on this null to fall back to
                        // parsing the raw text.
                        result = (T)s.Deserialize(r);
                    }
                    catch (Exception e)
                    {
                        Logger.Log(e, "Failed to deserialize object of type " + typeof(T).ToString());
                    }
                }
            }
            return result;
        }

        public static T FromFile<T>(string folderPath, string fileName)
        {
            return FromFile<T>(Path.Combine(folderPath, fileName));
        }

        public static T FromFile<T>(string filePath)
        {
            try
            {
                // FromStream's reader closes the stream opened here. A missing or locked file
                // falls into the empty catch and returns default(T) without logging anything.
                return FromStream<T>(File.OpenRead(filePath));
            }
            catch (Exception)
            {
            }   return default(T);
        }

        public static T FromString<T>(string s)
        {
            T result;
            result = default(T);
            XmlSerializer serializer = new
            XmlSerializer(typeof(T));
            try
            {
                using (TextReader reader = new
                StringReader(s))
                {
                    // Any parse error, including text that is not XML at all, is swallowed, so a
                    // default(T) result is the only sign of failure.
                    result =
                    (T)serializer.Deserialize(reader);
                }
            }
            catch (Exception)
            {
            }
            return result;
        }

        public static T FromXmlElement<T>(XmlElement xmlElement)
        {
            // Parses the element's outer XML text, so failures behave exactly as they do in
            // FromString.
            return FromString<T>(xmlElement.OuterXml);
        }

        public static XmlElement XmlElementFromFile(string fileName)
        {
            XmlDocument doc = new XmlDocument();
            // Nothing is caught here, so a missing file or malformed XML throws to the caller.
            doc.LoadXml(File.ReadAllText(fileName));
            return doc.DocumentElement;
        }
    }

    /// <summary>
    /// Encodes the serialized XML as UTF-8 rather than the usual UTF-16
    /// </summary>
    public class UTF8StringWriter : StringWriter
    {
        /// <summary>
        /// The writer takes the encoding it writes into the XML declaration from this property.
        /// </summary>
        public override Encoding Encoding
        {
            get { return Encoding.UTF8; }
        }
    }

}
