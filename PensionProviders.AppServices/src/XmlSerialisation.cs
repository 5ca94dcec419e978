/*
 * Uses XmlSerializer on files and swallows every exception: a failed or impossible read returns
 * null, and a failed write gives the caller no signal.
 */
using System;
using System.IO;
using System.Xml.Serialization;

namespace PensionProviders.AppServices
{
    /// <summary>
    /// Reads and writes objects as XML files
    /// </summary>
    internal class XmlSerialisation
    {
        internal static T Deserialise<T>(string filename) where T : class, new()
        {
            try
            {
                if (System.IO.File.Exists(filename))
                {
                    var serializer = new XmlSerializer(typeof(T));
                    using (var reader = new StreamReader(filename))
                        return (T)serializer.Deserialize(reader);
                }
            }
            catch (Exception) { }
            // Reached when the file is missing or anything throws; T is a class, so this is null.
            return default(T);
        }

        internal static void Serialise<T>(string filename, T obj)
        {
            try
            {
                var serializer = new XmlSerializer(typeof(T));
                var namespaces = new XmlSerializerNamespaces();
                // An empty prefix and namespace keep the default xsi and xsd declarations off the
                // root element.
                namespaces.Add("", "");
                using (var writer = new StreamWriter(filename))
                    serializer.Serialize(writer, obj, namespaces);
            }
            catch (Exception) { }
        }
    }
}
