/*
 * Wraps XmlSerializer to turn objects into XML streams, strings, files, documents and elements,
 * and back again. Most methods catch exceptions raised while reading, writing or serializing and
 * signal failure through false, an empty string or default(T), so callers must check the result.
 * ToXmlDocument, ToXmlElement and XmlElementFromFile let exceptions through. File overloads funnel
 * into ToStream and FromStream, and the element overloads into ToXmlDocument and FromString.
 */
using System;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace FPSViewer
{
    public static class XmlUtilities
    {
        public static bool ToStream<T>(T item, Stream stream)
        {
            XmlSerializer xmlSerializer = new XmlSerializer(typeof(T));
            try
            {
                // Disposing the XmlTextWriter also closes the stream, so the caller's stream
                // cannot be used afterwards; output is indented UTF-8.
                using (XmlTextWriter writer = new XmlTextWriter(stream, Encoding.UTF8))
                {
                    writer.Formatting = Formatting.Indented;
                    xmlSerializer.Serialize(writer, item);
                }

                return true;
            }
            catch (Exception)
            {

            }

            return false;
        }


        public static string ToString<T>(T item)
        {
            string output = string.Empty;
            XmlSerializer xmlSerializer = new XmlSerializer(typeof(T));
            try
            {
                // On failure any partly written text is discarded and the empty string is
                // returned.
                using (StringWriter textWriter = new UTF8StringWriter())
                {
                    xmlSerializer.Serialize(textWriter, item);
                    output = textWriter.ToString();
                }
            }
            catch (Exception)
            {

            }

            return output;
        }


        public static XmlDocument ToXmlDocument<T>(T item)
        {
            XmlDocument doc = new XmlDocument();
            XmlSerializer xmlSerializer = new XmlSerializer(typeof(T));

            using (MemoryStream memoryStream = new MemoryStream())
            using (StreamWriter streamWriter = new StreamWriter(memoryStream, Encoding.UTF8))
            {
                xmlSerializer.Serialize(streamWriter, item);
                // Rewinds the memory stream, which the serializer left at its end, so Load reads
                // the document from the start.
                memoryStream.Position = 0;
                doc.Load(memoryStream);
            }

            return doc;
        }


        public static XmlElement ToXmlElement<T>(T item)
        {
            XmlDocument doc = ToXmlDocument(item);

            return doc.DocumentElement;
        }


        public static bool ToFile<T>(T serializableItem, string folderPath, string fileName)
        {
            string fullPath = Path.Combine(folderPath, fileName);
            return ToFile(serializableItem, fullPath);
        }


        public static bool ToFile<T>(T serializableItem, string fullPath)
        {

            try
            {
                // The new FileStream creates or truncates the file before serializing; ToStream
                // closes it when it finishes writing.
                return ToStream(serializableItem, new FileStream(fullPath, FileMode.Create, FileAccess.Write));
            }
            catch (Exception)
            {

            }
            return false;
        }



        public static T FromStream<T>(Stream stream)
        {
            T output = default(T);
            // A null stream gives default(T) without touching the serializer; the StreamReader
            // closes the stream when done.
            if (stream != null)
            {
                XmlSerializer xmlSerializer = new XmlSerializer(typeof(T));
                using (TextReader textReader = new StreamReader(stream))
                {
                    try
                    {
                        output = (T)xmlSerializer.Deserialize(textReader);
                    }
                    catch (Exception)
                    {

                    }
                }
            }

            return output;
        }


        public static T FromFile<T>(string folderPath, string fileName)
        {
            return XmlUtilities.FromFile<T>(Path.Combine(folderPath, fileName));
        }


        public static T FromFile<T>(string filePath)
        {
            try
            {
                // A missing or unreadable file is caught here and yields default(T).
                return XmlUtilities.FromStream<T>(File.OpenRead(filePath));
            }
            catch (Exception)
            {

            }
            return default(T);
        }


        public static T FromString<T>(string s)
        {
            T output = default(T);
            XmlSerializer xmlSerializer = new XmlSerializer(typeof(T));
            try
            {
                // A null string makes StringReader throw inside the try, so the result is
                // default(T).
                using (TextReader textReader = new StringReader(s))
                {
                    output = (T)xmlSerializer.Deserialize(textReader);
                }
            }
            catch (Exception)
            {

            }

            return output;
        }

        public static T FromXmlElement<T>(XmlElement xmlElement)
        {
            // Round-trips through the element's markup text; a null element throws, since OuterXml
            // is read outside any try.
            return XmlUtilities.FromString<T>(xmlElement.OuterXml);
        }


        public static XmlElement XmlElementFromFile(string fileName)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(File.ReadAllText(fileName));
            return doc.DocumentElement;
        }


        public static string StringFromEnum(Enum enumValue)
        {
            // Expects a single named member: its "G" text is then the field name, which is looked
            // up to find an XmlEnum attribute.
            var field = enumValue.GetType().GetField(enumValue.ToString("G"));

            // For example, a member marked [XmlEnum("X")] returns "X"; a member without the
            // attribute returns its own name.
            if (field.IsDefined(typeof(XmlEnumAttribute), false))
                return ((XmlEnumAttribute)field.GetCustomAttributes(typeof(XmlEnumAttribute), false)[0]).Name;
            else
                return enumValue.ToString("G");
        }
    }
}
