/*
 * Saves and loads a payroll configuration as JSON, optionally protected with Windows DPAPI under
 * the current user's scope and a fixed entropy. Save serialises the object and writes either the
 * protected bytes or plain text. Load first tries to unprotect the whole file; if that throws or
 * yields nothing, it rereads the file as plain JSON, so either form loads. Interface-typed
 * properties deserialise through ConcreteTypeConverter, which fixes the class to build. Load
 * returns null when neither attempt produces a configuration.
 */
using Newtonsoft.Json;
using QuaviTia.Payroll.Common;
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using ErrorEventArgs = Newtonsoft.Json.Serialization.ErrorEventArgs;

namespace QuaviTia.Payroll.WageVerification.Presentation
{
    /// <summary>
    /// Lets Json.NET fill an interface-typed property by deserialising the token as TConcreteType,
    /// whatever objectType is requested.
    /// </summary>
    public class ConcreteTypeConverter<TConcreteType> : JsonConverter
    {
        //assume we can convert to anything for now
        public override bool CanConvert(Type objectType)
        {
            return true;
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            //explicit type for deserialisation
            return serializer.Deserialize<TConcreteType>(reader);
        }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            //use the default serialization - it works fine
            serializer.Serialize(writer, value);
        }
    }

    public class WageVerificationConfiguration
    {
        #region Public Properties 

        public string PayrollMdb { get; set; }
        public string SecureMdw { get; set; }
        public string ApplicationPath { get; set; }
        /// <summary>
        /// Json.NET cannot construct an interface, so this converter builds a CurrentUserInfo
        /// instead.
        /// </summary>
        [JsonConverter(typeof(ConcreteTypeConverter<CurrentUserInfo>))]
        public ICurrentUserInfo UserInfo { get; set; }
        [JsonConverter(typeof(ConcreteTypeConverter<AccountInfo>))]
        public IAccountInfo AccountInfo { get; set; }
        public string CacheLocation { get; set; }
        public string CompanyId { get; set; }
        public DateTime ProcessDate { get; set; }

        #endregion


        #region Private Properties

        /// <summary>
        /// Protect and Unprotect must receive identical entropy, so changing these bytes makes
        /// previously encrypted files fail the first attempt in Load.
        /// </summary>
        private static byte[] Entropy { get { return Encoding.ASCII.GetBytes("VallaZo"); } }

        #endregion

        #region Public Methods 

        public void Save(string location, bool encrypt = true)
        {
            // File.OpenWrite does not truncate, so without this delete, shorter output over a
            // longer old file would leave trailing bytes that break decryption or parsing.
            if(File.Exists(location)) {
                File.Delete(location);
            }

            using (var output = File.OpenWrite(location))
            {
                var json = JsonConvert.SerializeObject(this);

                // The encrypted output is a raw DPAPI blob with no marker, so Load can only tell
                // the formats apart by trying to unprotect.
                if(encrypt) 
                    EncryptDataToStream(json, Entropy, DataProtectionScope.CurrentUser, output);
                else
                    using(var writer = new StreamWriter(output, Encoding.Default, json.Length * 2, true))
                    {
                        // The writer leaves the stream open; disposing it flushes this text, and
                        // the outer using closes the file.
                        writer.Write(json);
                    }
            }
        }

        /// <summary>
        /// Any exception in either attempt is swallowed, including a missing file.
        /// </summary>
        public static WageVerificationConfiguration Load(string location)
        {
            try
            {
                using (var input = File.OpenRead(location))
                {
                    // The whole file is treated as one blob, so a plain JSON file makes Unprotect
                    // throw and control moves to the second attempt; an empty file throws on
                    // length 0 and is caught too.
                    var json = DecryptDataFromStream(Entropy, DataProtectionScope.CurrentUser, input, (Int32)input.Length);
                    if (!string.IsNullOrEmpty(json))
                    {
                        // A JSON null literal yields null here, which also falls through to the
                        // plain-text attempt.
                        var configuration = JsonConvert.DeserializeObject(json, typeof(WageVerificationConfiguration)) as WageVerificationConfiguration;
                        if (configuration != null)
                            return configuration;
                    }
                }
            } 
            catch(System.Security.Cryptography.CryptographicException)
            {
                //ignore and try loading json file instead
            }
            catch (Exception)
            {
                //ignore and try loading json file instead
            }

            try
            {
                // Reopens the file from the start, since the first attempt's stream is already
                // consumed and disposed.
                var json = File.ReadAllText(location);
                if (!string.IsNullOrEmpty(json))
                {
                    var configuration = JsonConvert.DeserializeObject(json, typeof(WageVerificationConfiguration)) as WageVerificationConfiguration;
                    if (configuration != null)
                        return configuration;
                }
            }
            catch (Exception)
            {
                //ignore and return no configuration
            }

            // Callers must handle null, which covers unreadable content and blobs protected by
            // another user or different entropy.
            return null;
        }

        #endregion

        /// <summary>
        /// Returns the number of protected bytes written, or 0 when the stream is not writable;
        /// empty data or entropy throws ArgumentException.
        /// </summary>
        public static int EncryptDataToStream(string data, byte[] entropy, DataProtectionScope scope, Stream stream)
        {
            byte[] bytes = Encoding.Default.GetBytes(data);
            if (data == null)
            {
                throw new ArgumentNullException("data");
            }
            if (data.Length <= 0)
            {
                throw new ArgumentException("data");
            }
            if (entropy == null)
            {
                throw new ArgumentNullException("entropy");
            }
            if (entropy.Length == 0)
            {
                throw new ArgumentException("entropy");
            }
            if (stream == null)
            {
                throw new ArgumentNullException("stream");
            }
            int length = 0;
            // With CurrentUser scope only the same Windows account can unprotect this, so another
            // user's Load falls back to plain text and gets null.
            byte[] buffer = ProtectedData.Protect(bytes, entropy, scope);
            if (stream.CanWrite && (buffer != null) && (buffer.Length != 0))
            {
                stream.Write(buffer, 0, buffer.Length);
                length = buffer.Length;
            }
            return length;
        }

        /// <summary>
        /// Inverse of EncryptDataToStream: the entropy, scope and encoding must match those used
        /// when saving.
        /// </summary>
        public static string DecryptDataFromStream(byte[] entropy, DataProtectionScope scope, Stream stream, int length)
        {
            byte[] inBuffer;
            if (stream == null)
            {
                throw new ArgumentNullException("stream");
            }
            if (length <= 0)
            {
                throw new ArgumentException("length");
            }
            if (entropy == null)
            {
                throw new ArgumentNullException("entropy");
            }
            if (entropy.Length == 0)
            {
                throw new ArgumentException("entropy");
            }
            // For example, a 600-byte file gives a 600-byte buffer that must hold one complete
            // blob.
            byte[] buffer = new byte[length];
            if (stream.CanRead)
            {
                stream.Read(buffer, 0, length);
                inBuffer = ProtectedData.Unprotect(buffer, entropy, scope);
            }
            else
            {
                throw new IOException("Could not read the stream.");
            }
            return Encoding.Default.GetString(inBuffer);
        }
    }
}
