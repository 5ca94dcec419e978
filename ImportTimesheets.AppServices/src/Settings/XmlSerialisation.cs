/*
 * Reads and writes objects as XML files with XmlSerializer and swallows every exception, so a
 * failed read returns null and a failed write does nothing visible to the caller.
 */
using System;
using System.IO;
using System.Xml.Serialization;

namespace ImportTimesheets.AppServices.Settings
{
    internal static class XmlSerialisation
    {
        /// <summary>
        /// Returns null when the file does not exist, when deserialising throws, or when the root
        /// does not convert to T.
        /// </summary>
        internal static T Deserialise<T>(string filename) where T : class, new()
        {
            try
            {
                if (File.Exists(filename))
                {
                    var x = new XmlSerializer(typeof(T));
                    using (var reader = new StreamReader(filename))
                    {
                        return x.Deserialize(reader) as T;
                    }
                }
            }
            catch (Exception)
            {
                return default(T);
            }

            return default(T);
        }

        ///Root namespaces was used to remove the xsi and xsd namespaces from the xml
        internal static void Serialise<T>(string filename, T obj)
        {
            // The StreamWriter creates or overwrites the file, and any failure, such as an
            // unwritable path, is ignored silently.
            try
            {
                var x = new XmlSerializer(typeof(T));
                var ns = new XmlSerializerNamespaces();
                ns.Add("", "");
                using (var reader = new StreamWriter(filename))
                {
                    x.Serialize(reader, obj, ns);
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
