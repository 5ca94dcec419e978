/*
 * Reads and writes XML files whose text has been XORed character by character with a repeating
 * key. Writing serializes with XmlUtilities and scrambles before saving. Reading descrambles and,
 * if that does not give usable XML, treats the file as plain XML, so both forms load through the
 * same calls. ScrambleDescramble is its own inverse, which is why one method serves both
 * directions.
 */
using System;
using System.IO;
using System.Text;
using System.Xml;

namespace FPSViewer
{
    /// <summary>
    /// Obfuscates/Scrambles/Encrypts XmlFiles
    /// </summary>
    public static class XmlScrambler
    {
        public static bool ScrambleToFile<T>(T message, string fullPath, string key)
        {
            try
            {
                // File.Create replaces any existing file at the path; any exception in this block
                // makes the method return false.
                using (FileStream fileStream = File.Create(fullPath))
                using (TextWriter textWriter = new StreamWriter(fileStream))
                {
                    string xml = XmlUtilities.ToString(message);
                    textWriter.Write(ScrambleDescramble(xml, key));
                }

                return true;
            }
            catch (Exception)
            {
                // Do nothing
            }

            return false;
        }

        public static T FromFile<T>(string fullPath, string key)
        {
            string scrambled;
            T message = default(T);

            try
            {
                using (FileStream fileStream = File.OpenRead(fullPath))
                using (TextReader textReader = new StreamReader(fileStream))
                {
                    scrambled = textReader.ReadToEnd();
                }
            }
            catch (Exception)
            {
                // Do nothing
                return message;
            }

            // A descramble that does not deserialize yields default, so the raw text is tried next
            // as unscrambled XML.
            message = XmlUtilities.FromString<T>(ScrambleDescramble(scrambled, key));
            if (message == null)
                message = XmlUtilities.FromString<T>(scrambled);

            return message;
        }

        public static XmlTextReader FromFile(string fullPath, string key)
        {
            bool scrambled = true;
            string descrambled = null;

            try
            {
                using (FileStream fileStream = File.OpenRead(fullPath))
                using (TextReader textReader = new StreamReader(fileStream))
                {
                    descrambled = textReader.ReadToEnd();
                }
            }
            catch (Exception)
            {
                // Do nothing
                return null;
            }

            // Scrambled version
            string xml = ScrambleDescramble(descrambled, key);

            // The parse is a test only: if the descrambled text is not well-formed, the original
            // text is used instead, and null is returned when that fails too.
            try
            {
                XmlDocument xmlDocument = new XmlDocument();
                xmlDocument.LoadXml(xml);
            }
            catch (Exception)
            {
                xml = descrambled;
                scrambled = false;
            }

            if (!scrambled)
            {
                try
                {
                    XmlDocument xmlDocument = new XmlDocument();
                    xmlDocument.LoadXml(xml);
                }
                catch (Exception)
                {
                    return null;
                }
            }
            XmlTextReader reader = new XmlTextReader(new StringReader(xml));
            // With no resolver the reader does not fetch external resources, such as DTDs, that
            // the file refers to.
            reader.XmlResolver = null;
            return reader;
        }

        public static string ScrambleDescramble(string data, string key)
        {
            StringBuilder builder = new StringBuilder(data.Length);

            for (int i = 0; i < data.Length; ++i)
            {
                // Key characters repeat: with a 3-character key, data index 4 uses key index 1.
                // XOR undoes itself, e.g. 'A' (0x41) ^ 0x20 gives 'a' (0x61), and 0x61 ^ 0x20
                // gives 0x41 again.
                int j = (i % key.Length);
                char point = data[i];
                char code = key[j];
                builder.Append((char)(point ^ code));
            }

            return builder.ToString();
        }
    }
}
