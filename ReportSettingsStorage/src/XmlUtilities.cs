/*
 * Generic XmlSerializer helpers that turn objects into XML streams, files, strings, documents or
 * elements and back again. The stream, string and file writers log failures through Logger and
 * report them as false or an empty result. The readers return default(T) on failure, and only
 * FromStream logs the cause. Both the catalog and the log file are read through FromFile and
 * written through ToFile or ToStream.
 */
using System;
using System.IO;
using System.Reflection;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace ReportSettingsStorage
{
    /// <summary>
    /// Provides utility methods for converting XML files to/from managed objects.
    /// </summary>
    public static class XmlUtilities
    {
        #region ToStream

        /// <summary>
        /// Writes UTF-8 through an XmlTextWriter. Returns false and logs when serialization throws.
        /// </summary>
        public static bool ToStream<T>(T item, Stream stream)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(T));

            try
            {
                /* We remove the XSD namespaces that get added to the serialized xml - by default they
                 * are added to our xml.  Doing so causes issues with some of the applications
                 * that parse the xml.
                 * Adding empty (no xml namespace) overrides the .NET namespaces.
                 * */
                XmlSerializerNamespaces namespaces = new XmlSerializerNamespaces();
                string xsi = string.Empty;

                namespaces.Add("", xsi);

                using (XmlTextWriter memoryStream = new XmlTextWriter(stream, Encoding.UTF8))
                {
                    serializer.Serialize(memoryStream, item, namespaces);
                }
                return true;
            }
            catch (System.Exception exc)
            {
                Logger.Log(exc, "Failed to serialize object of type " + typeof(T).ToString());
            }
            return false;
        }

        #endregion

        #region ToString

        /// <summary>
        /// Serializes through UTF8StringWriter so the XML declaration says utf-8. On failure it
        /// logs and returns an empty string.
        /// </summary>
        public static string ToString<T>(T item)
        {
            string result = string.Empty;
            XmlSerializer serializer = new XmlSerializer(typeof(T));

            try
            {
                using (StringWriter stringWriter = new UTF8StringWriter())
                {
                    serializer.Serialize(stringWriter, item);
                    result = stringWriter.ToString();
                }
            }
            catch (System.Exception exc)
            {
                Logger.Log(exc, "Failed to serialize object of type " + typeof(T).ToString() + " to string.");
            }

            return result;
        }

        #endregion

        #region ToXmlDocument
        /// <summary>
        /// Serializes into memory, rewinds the stream to its start and loads it into a new
        /// document. Unlike the other writers, it lets exceptions propagate.
        /// </summary>
        public static XmlDocument ToXmlDocument<T>(T item)
        {
            XmlDocument doc = new XmlDocument();

            XmlSerializer serializer = new XmlSerializer(typeof(T));
            using (MemoryStream memoryStream = new MemoryStream())
            {
                using (StreamWriter streamWriter = new StreamWriter(memoryStream, Encoding.UTF8))
                {
                    serializer.Serialize(streamWriter, item);
                    // Without the rewind, the load would start at the end of the written data.
                    memoryStream.Position = 0;
                    doc.Load(memoryStream);
                }
            }

            return doc;
        }

        #endregion

        #region ToXmlElement
        /// <summary>
        /// Returns just the root element of the serialized document.
        /// </summary>
        public static XmlElement ToXmlElement<T>(T item)
        {
            XmlDocument doc = ToXmlDocument(item);
            return doc.DocumentElement;
        }
        #endregion

        #region ToFile

        /// <summary>
        /// Never overwrites: if the combined path already exists, the CreateNew open fails, the
        /// error is logged and false is returned.
        /// </summary>
        public static bool ToFile<T>(T serializableItem, string folderPath, string fileName)
        {
            string fullPath = Path.Combine(folderPath, fileName);
            return ToFile(serializableItem, fullPath, false);
        }

        public static bool ToFile<T>(T serializableItem, string fullPath, bool overwriteExisting = false)
        {
            // CreateNew makes an existing file an error, while Create truncates it. The catalog
            // writer, for example, passes true so that a leftover temporary file is overwritten.
            FileMode fileMode = overwriteExisting ? FileMode.Create : FileMode.CreateNew;

            try
            {
                return ToStream(serializableItem, new FileStream(fullPath, fileMode, FileAccess.Write));
            }
            catch(System.Exception exc)
            {
                Logger.Log(exc, "Unable to write xml file " + fullPath);
            }
            return false;
        }

        #endregion

        #region FromStream

        /// <summary>
        /// Returns default(T) for a null stream or for content that does not deserialize, and logs
        /// only the latter. Disposing the reader also closes the stream.
        /// </summary>
        public static T FromStream<T>(Stream stream)
        {
            T result = default(T);
            if (stream != null)
            {
                XmlSerializer serializer = new XmlSerializer(typeof(T));
                using (TextReader streamReader = new StreamReader(stream))
                {
                    try
                    {
                        result = (T) serializer.Deserialize(streamReader);
                    }
                    catch (System.Exception exc)
                    {
                        Logger.Log(exc, "Failed to deserialize object of type " + typeof(T).ToString());
                    }
                }
            }
            return result;
        }

        #endregion

        #region FromFile
        public static T FromFile<T>(string folderPath, string fileName)
        {
            return (T) FromFile<T>(Path.Combine(folderPath, fileName));
        }

        /// <summary>
        /// An open failure, such as a missing file, is swallowed without logging and gives
        /// default(T), so callers see null for both a missing file and a corrupt one.
        /// </summary>
        public static T FromFile<T>(string filePath)
        {
            try
            {
                return FromStream<T>(File.OpenRead(filePath));
            }
            catch (System.Exception)
            {
            }
            return default(T);
        }
        #endregion

        #region FromString

        /// <summary>
        /// Any failure, including a null string, is swallowed and gives default(T).
        /// </summary>
        public static T FromString<T>(string s)
        {
            T result = default(T);
            XmlSerializer serializer = new XmlSerializer(typeof(T));

            try
            {
                using (TextReader textReader = new StringReader(s))
                {
                    result = (T) serializer.Deserialize(textReader);
                }
            }
            catch (System.Exception)
            {
            }
            return result;
        }

        #endregion

        #region FromXmlElement

        /// <summary>
        /// Round-trips through the element's outer XML text, so the element must be the serialized
        /// form of T.
        /// </summary>
        public static T FromXmlElement<T>(XmlElement xmlElement)
        {
            return FromString<T>(xmlElement.OuterXml);
        }

        #endregion

        /// <summary>
        /// Unlike the other readers, errors from reading or parsing the file propagate.
        /// </summary>
        public static XmlElement XmlElementFromFile(string fileName)
        {
            XmlDocument tempDoc = new XmlDocument();
            tempDoc.LoadXml(File.ReadAllText(fileName));
            return tempDoc.DocumentElement;
        }

        /// <summary>
        /// Returns the name given by an XmlEnum attribute on the value's field, which is the text
        /// XmlSerializer writes, or the plain enum name when there is no such attribute.
        /// </summary>
        public static string StringFromEnum(Enum enumValue)
        {
            var memInfo = enumValue.GetType().GetField(enumValue.ToString("G"));

            if (memInfo.IsDefined(typeof (XmlEnumAttribute), false))
            {
                return ((XmlEnumAttribute) memInfo.GetCustomAttributes(typeof (XmlEnumAttribute), false)[0]).Name;
            }
            return enumValue.ToString("G");
        }
    }
}
