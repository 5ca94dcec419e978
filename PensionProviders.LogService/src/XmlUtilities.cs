/*
 * Converts objects of type T to and from XML through XmlSerializer, with strings, streams, files,
 * XmlDocument and XmlElement as the sources and targets. The file methods delegate to the stream
 * methods, and FromXmlElement goes through FromString. Failure handling varies by method:
 * ToStream, ToFile and FromStream log and return false or default; FromFile and FromString return
 * default silently; ToString logs and rethrows; ToXmlDocument and XmlElementFromFile let
 * exceptions propagate.
 */
using System;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using SDK.DataProvision;

namespace PensionProviders.LogService
{
    public static class XmlUtilities
    {
        public static bool ToStream<T>(T item, Stream stream)
        {
            // Created outside the try, so a serializer construction error escapes this method and
            // is not turned into false.
            var serializer = new XmlSerializer(typeof(T));

            try
            {
                // Disposing the XmlTextWriter also closes the given stream, and this is what
                // releases the FileStream that ToFile opens.
                using (var writer = new XmlTextWriter(stream, Encoding.UTF8))
                {
                    serializer.Serialize(writer, item);
                }

                return true;
            }
            catch (Exception ex)
            {
                Logger.Log(ex, "Failed to serialize object of type " + typeof(T));
            }

            return false;
        }

        public static string ToString<T>(T item)
        {
            var xml = string.Empty;
            var serializer = new XmlSerializer(typeof(T));

            try
            {
                using (var writer = new UTF8StringWriter())
                {
                    serializer.Serialize(writer, item);
                    xml = writer.ToString();
                }
            }
            catch (Exception ex)
            {
                Logger.Log(ex, "Failed to serialize object of type " + typeof(T) + " to string.");
                throw;
            }

            return xml;
        }

        public static XmlDocument ToXmlDocument<T>(T item)
        {
            var doc = new XmlDocument();

            var serializer = new XmlSerializer(typeof(T));
            using (var memoryStream = new MemoryStream())
            {
                using (var writer = new StreamWriter(memoryStream, Encoding.UTF8))
                {
                    serializer.Serialize(writer, item);
                    // Rewinds the memory stream so doc.Load reads the serialized XML from its
                    // start.
                    memoryStream.Position = 0;
                    doc.Load(memoryStream);
                }
            }

            return doc;
        }

        public static XmlElement ToXmlElement<T>(T item)
        {
            var doc = ToXmlDocument<T>(item);

            return doc.DocumentElement;
        }

        public static bool ToFile<T>(T serializableItem, string folderPath, string fileName)
        {
            var fullPath = Path.Combine(folderPath, fileName);

            return ToFile(serializableItem, fullPath);
        }

        public static bool ToFile<T>(T serializableItem, string fullPath)
        {
            try
            {
                // FileMode.Create overwrites an existing file; errors opening it are logged and
                // return false.
                return ToStream<T>(serializableItem, new FileStream(fullPath, FileMode.Create, FileAccess.Write));
            }
            catch (Exception ex)
            {
                Logger.Log(ex, "Unable to write xml file " + fullPath);
            }

            return false;
        }

        public static T FromStream<T>(Stream stream)
        {
            var item = default(T);

            if (stream != null)
            {
                var xmlSerializer = new XmlSerializer(typeof(T));

                // Disposing the reader also closes the stream passed in, so callers do not need to
                // close it themselves.
                using (TextReader streamReader = new StreamReader(stream))
                {
                    try
                    {
                        item = (T)xmlSerializer.Deserialize(streamReader);
                    }
                    catch (Exception ex)
                    {
                        Logger.Log(ex, "Failed to deserialize object of type " + typeof(T));
                    }
                }
            }

            return item;
        }

        public static T FromFile<T>(string folderPath, string fileName)
        {
            var path = Path.Combine(folderPath, fileName);
            return FromFile<T>(path);
        }

        public static T FromFile<T>(string filePath)
        {
            try
            {
                // The opened stream is closed when FromStream disposes its reader; a missing or
                // locked file gives default(T) with nothing logged.
                var fileStream = File.OpenRead(filePath);
                return FromStream<T>(fileStream);
            }
            catch(Exception)
            { }

            return default(T);
        }

        public static T FromString<T>(string s)
        {
            var item = default(T);
            var xmlSerializer = new XmlSerializer(typeof(T));

            try
            {
                using (TextReader streamReader = new StringReader(s))
                {
                    item = (T)xmlSerializer.Deserialize(streamReader);
                }
            }
            catch (Exception)
            {
            }

            return item;
        }

        public static T FromXmlElement<T>(XmlElement xmlElement)
        {
            // Round-trips through the element's outer XML text, so it inherits FromString's silent
            // default on failure.
            return FromString<T>(xmlElement.OuterXml);
        }

        public static XmlElement XmlElementFromFile(string fileName)
        {
            var doc = new XmlDocument();
            // Not generic: returns the root element as it stands, and read or parse errors
            // propagate to the caller.
            doc.LoadXml(File.ReadAllText(fileName));

            return doc.DocumentElement;
        }
    }
}
