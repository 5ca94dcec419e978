/*
 * Serializes objects to XML and stores them with each character XORed against a repeating key,
 * then reads them back. ScrambleToFile and FromFile both pass the text through ScrambleDescramble,
 * which undoes itself when given the same key. FromFile also accepts plain XML files by parsing
 * the raw text when the descrambled text does not deserialize.
 */
using System;
using System.IO;
using System.Text;
using SDK.DataProvision;

namespace PensionProviders.LogService
{
    public static class XmlScrambler
    {
        public static bool ScrambleToFile<T>(T message, string fullPath, string key)
        {
            try
            {
                var plainText = XmlUtilities.ToString(message);
                using (var fileStream = File.Create(fullPath))
                {
                    using (TextWriter streamWriter = new StreamWriter(fileStream))
                    {
                        streamWriter.Write(ScrambleDescramble(plainText, key));
                    }
                }

                return true;
            }
            catch (Exception ex)
            {
                // XmlUtilities.ToString logs and rethrows serialization errors, so those failures
                // land here too and produce false, as file errors do.
                Logger.Log(ex, "Failed to encrypt file " + fullPath);
            }
            return false;
        }

        public static T FromFile<T>(string fullPath, string key)
        {
            var scrambedText = string.Empty;
            var item = default(T);
            // A null or blank path, a missing file or a read error all give default(T).
            if (!string.IsNullOrWhiteSpace(fullPath))
            {
                try
                {
                    if (!File.Exists(fullPath))
                        return item;

                    using (var fileStream = File.OpenRead(fullPath))
                    {
                        using (TextReader streamReader = new StreamReader(fileStream))
                        {
                            scrambedText = streamReader.ReadToEnd();
                        }
                    }
                }
                catch (Exception)
                {
                    return item;
                }

                // XmlUtilities.FromString swallows parse errors and returns default, so null here
                // means the descrambled text was not valid XML for T.
                item = XmlUtilities.FromString<T>(ScrambleDescramble(scrambedText, key));
                if(item == null)
                {
                    // Falls back to the file's text as read, so files saved without scrambling
                    // still load.
                    item = XmlUtilities.FromString<T>(scrambedText);
                }
            }

            return item;
        }

        public static string ScrambleDescramble(string data, string key)
        {
            var sb = new StringBuilder(data.Length);

            for (int i = 0; i < data.Length; i++)
            {
                int keyCharIndex = i % key.Length;
                char dataChar = data[i];
                char keyChar = key[keyCharIndex];
                // XOR with the key character at the same position modulo the key length; with a
                // key of length 3, data index 4 uses key[1]. Running this twice with the same key
                // restores the input.
                char newChar = (char)(dataChar ^ keyChar);
                sb.Append(newChar);
            }

            return sb.ToString();
        }
    }
}
