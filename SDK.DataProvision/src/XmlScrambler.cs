using System;
using System.Text;
using System.IO;

namespace SDK.DataProvision
{
    /// <summary>
    /// A class that encrypts and decrypts any xml serialized object using
    /// a scrambling algorithm rather than the old DES (if you are curious 
    /// look at https://msdn.microsoft.com/en-us/library/92f9ye3s.aspx for
    /// an example.  DES was a good choice at the time we made it, but now
    /// it is weak - NIST's recommendation is three key triple DES (3TDEA)
    /// which also looks a bit tired.   6.0 will come with a file microformat
    /// but meanwhile this will be used for all .data and .update files.
    /// </summary>
    public static class XmlScrambler
    {
        /// <summary>
        /// Scrambles and writes a message to a file.
        /// </summary>
        /// <typeparam name="T">Message type</typeparam>
        /// <param name="message">Message instance that can be serialized into xml</param>
        /// <param name="fullPath">The file to write</param>
        /// <param name="key">The scrambler key</param>
        /// <returns>True if the file was written</returns>
        public static bool ScrambleToFile<T>(T message, string fullPath, string key)
        {
            bool ok = false;
            try
            {
                string xml = XmlUtilities.ToString<T>(message);
                using (FileStream fs = File.Create(fullPath))
                {
                    using (TextWriter encryptor = new StreamWriter(fs))
                    {
                        encryptor.Write(ScrambleDescramble(xml, key));
                    }
                }
                ok = true;
            }
            catch (Exception e)
            {
                Logger.Log(e, "Failed to encrypt file " + fullPath);
            }
            return ok;
        }

        /// <summary>
        /// Descrambles a file and returns the xml serialized object contained within
        /// </summary>
        /// <typeparam name="T">Message</typeparam>
        /// <param name="fullPath">File</param>
        /// <param name="key">Scrambler key</param>
        public static T FromFile<T>(string fullPath, string key)
        {
            string s;
            T result = default(T);
            if (!string.IsNullOrWhiteSpace(fullPath))
            {
                try
                {
                    if (!File.Exists(fullPath))
                    {
                        return result;
                    }
                    using (FileStream fs = File.OpenRead(fullPath))
                    {
                        using (TextReader decryptor = new StreamReader(fs))
                        {
                            s = decryptor.ReadToEnd();
                        }
                    }
                }
                catch (Exception)
                {
                    return result;
                }

                // This unscrambles the file.  However we also want to preserve backwards compatibility for now,
                // so if unscrambling failed we also just try serializing it straight up.
                result = XmlUtilities.FromString<T>(ScrambleDescramble(s, key));

                if (result == null)
                {
                    result = XmlUtilities.FromString<T>(s);
                }
            }
            return result;
        }


        /// <summary>
        /// A simple scrambling algorithm that XOR's data with a repeating key
        /// </summary>
        /// <param name="data"></param>
        /// <param name="key">Repeating key</param>
        public static string ScrambleDescramble(string data, string key)
        {
            StringBuilder s = new StringBuilder(data.Length);
            for (int i = 0; i < data.Length; i++)
            {
                int k = i % key.Length;

                // XOR each character of data with character of a repeating key
                // XORing twice gets the original, simples!
                char kc = key[k];
                char ic = data[i];
                char ac = (char)(ic ^ kc);
                s.Append(ac);
            }
            return s.ToString();
        }
    }
}
