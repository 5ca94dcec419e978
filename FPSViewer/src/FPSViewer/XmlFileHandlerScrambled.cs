/*
 * Stores XML files in the XOR-scrambled form produced by XmlScrambler, every call using the fixed
 * ScrambleKey; reads also accept plain XML files, since XmlScrambler falls back to the raw text.
 */
using System.Xml;

namespace FPSViewer
{
    public class XmlFileHandlerScrambled : XmlFileHandler
    {
        public const string ScrambleKey = "<scramble-key>";

        public override T Read<T>(string fullPath)
        {
            object result = XmlScrambler.FromFile<T>(fullPath, ScrambleKey);

            return (T)result;
        }

        public XmlTextReader Read(string fullPath)
        {
            return XmlScrambler.FromFile(fullPath, ScrambleKey);
        }

        public override bool Write<T>(T serializableItem, string fullPath)
        {
            bool value = false;

            try
            {
                // An empty or null path, or any exception, gives false rather than an error.
                if (string.IsNullOrEmpty(fullPath) == false)
                    value = XmlScrambler.ScrambleToFile<T>(serializableItem, fullPath, ScrambleKey);
            }
            catch (System.Exception)
            {
                // Do nothing
            }

            return value;
        }
    }
}
