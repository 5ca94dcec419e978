using System;
using System.IO;
using System.Xml.Serialization;

namespace ExportDocuments.AppServices.Settings
{
    internal class XmlSerialisation
    {
        /// <summary>
        /// Create the XML object from the filename specified
        /// </summary>
        /// <typeparam name="T">The type of the deserialised object</typeparam>
        /// <param name="filename"></param>
        /// <returns></returns>
        internal static T Deserialise<T>(string filename) where T : class, new()
        {
            object obj = null;
            try
            {
                if (File.Exists(filename))
                {
                    XmlSerializer serialiser = new XmlSerializer(typeof(T));
                    using (StreamReader streamReader = new StreamReader(filename))
                    {
                        obj = serialiser.Deserialize(streamReader);
                    }
                }
            }
            catch (Exception) { }
            // The cast is safe for a null obj; the serialiser creates an object of type T.
            return (T)obj;
        }

        /// <summary>
        /// Serialise the runtime settings to a config file
        /// </summary>
        internal static void Serialise<T>(string filename, T obj)
        {
            try
            {
                XmlSerializer serialiser = new XmlSerializer(typeof(T));

                // We don't need the namespace references so use an empty NS object
                XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
                ns.Add("", "");

                // StreamWriter overwrites any existing file at this path.
                using (StreamWriter streamWriter = new StreamWriter(filename))
                    serialiser.Serialize(streamWriter, obj, ns);
            }
            catch { }
        }
    }
}
