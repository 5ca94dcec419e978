/*
 * Extension methods convert objects to and from JSON with Newtonsoft.Json, as strings or streams
 * with optional zip output, and convert strings to and from Base64 over UTF-8. The JSON methods
 * swallow every exception and signal failure with null, an empty string or a default instance, so
 * callers must check the results. The Base64 methods let exceptions through.
 */
namespace Common.Services
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.IO;
    using System.Text;
    using Common.Services.Serialisation;
    using Ionic.Zip;
    using Newtonsoft.Json;

    public static class Convert
    {
        /// <summary>
        /// Buffer size for the stream readers and writers below.
        /// </summary>
        private static int DefaultStreamSize = 1024;

        #region Convert to Json
        public static string ToJson(this object value, bool indented = false)
        {
            if (value != null)
            {
                try
                {
                    // Null or unserialisable values yield an empty string, never an exception.
                    return JsonConvert.SerializeObject(value, indented ? Formatting.Indented : Formatting.None, (JsonSerializerSettings)null);
                }
                catch (Exception)
                {
                }
            }

            return string.Empty;
        }

        public static Stream ToJsonStream(this object value)
        {
            return value.ToJsonStream(false);
        }

        public static Stream ToJsonStream(this object value, bool indented)
        {
            if (value != null)
            {
                try
                {
                    var jsonSerializer = JsonSerializer.CreateDefault();
                    jsonSerializer.Formatting = indented ? Formatting.Indented : Formatting.None;
                    // The writer is opened with leaveOpen true and no byte order mark, so
                    // disposing it flushes the JSON but keeps the stream usable. The stream is
                    // then rewound so the caller reads from the start.
                    var stream = new MemoryTributary();
                    using(var sw0 = new StreamWriter(stream, new UTF8Encoding(false), DefaultStreamSize, true))
                    using(var jtw = new JsonTextWriter(sw0))
                    {
                        jtw.Formatting = jsonSerializer.Formatting;
                        jsonSerializer.Serialize(jtw, value);
                    }
                    stream.Position = 0;
                    return stream;
                }
                catch (Exception)
                {
                }
            }
            // Null input or a serialisation failure returns null.
            return null;
        }

        /// <summary>
        /// Writes into the caller's stream; a failure can leave it partly written and gives no
        /// signal.
        /// </summary>
        public static void CopyToJsonStream(this object value, bool indented, Stream stream, bool compress, string filename)
        {
            if (value != null)
            {
                try
                {
                    var jsonSerializer = JsonSerializer.CreateDefault();
                    jsonSerializer.Formatting = indented ? Formatting.Indented : Formatting.None;
                    if (!compress)
                    {
                        // Disposing this StreamWriter also disposes the caller's stream.
                        using (var sw0 = new StreamWriter(stream))
                        using (var jtw = new JsonTextWriter(sw0))
                        {
                            jtw.Formatting = jsonSerializer.Formatting;
                            jsonSerializer.Serialize(jtw, value);
                        }
                    }
                    else
                    {
                        // The output is written as a zip archive with a single entry named
                        // filename; disposing the writer below closes the zip stream.
                        var zip = new ZipOutputStream(stream, true);
                        zip.PutNextEntry(filename);
                        using (var sw0 = new StreamWriter(zip))
                        using (var jtw = new JsonTextWriter(sw0))
                        {
                            jtw.Formatting = jsonSerializer.Formatting;
                            jsonSerializer.Serialize(jtw, value);
                        }
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        public static string ToIndentedJson(this object value)
        {
            return value.ToJson(true);
        }
        #endregion

        #region Convert from Json

        public static T FromJson<T>(this string value, bool useDefaultValueOnError = false) where T : class, new()
        {
            if (value != null)
            {
                try
                {
                    // Falls back when the text is null, invalid, the JSON literal null, or not a
                    // T: the result is a new T if useDefaultValueOnError is set, else null.
                    var jsonTarget = value.FromJson(typeof(T));
                    var resultObject = jsonTarget as T;
                    if (resultObject != null)
                    {
                        return resultObject;
                    }
                }
                catch (Exception)
                {
                }
            }

            if (useDefaultValueOnError)
            {
                return new T();
            }
            return null;
        }


        public static object FromJson(this string value, Type t)
        {
            if (value != null)
            {
                try
                {
                    return JsonConvert.DeserializeObject(value, t);
                }
                catch (Exception)
                {
                }
            }
            return null;
        }

        public static T FromJson<T>(this Stream value, bool useDefaultValueOnError = false) where T: class, new()
        {
            if (value != null)
            {
                try
                {
                    var jsonSerializer = new JsonSerializer();
                    // The encoding is detected from a byte order mark, defaulting to UTF-8, and
                    // the caller's stream is left open.
                    using (StreamReader streamReader = new StreamReader(value, Encoding.UTF8, true, DefaultStreamSize, true))
                    using (JsonTextReader jsonTextReader = new JsonTextReader(streamReader))
                    {
                        // A JSON null is returned as null here without the useDefaultValueOnError
                        // fallback, which applies only after an exception.
                        return jsonSerializer.Deserialize<T>(jsonTextReader);
                    }
                }
                catch(Exception)
                {
                }
            }

            if (useDefaultValueOnError)
            {
                return new T();
            }
            return null;
        }
        #endregion

        #region Convert to Base64
        public static string ToBase64(this string value)
        {
            if (value == null)
            {
                return null;
            }
            // For example, "hi" becomes "aGk=".
            return System.Convert.ToBase64String(Encoding.UTF8.GetBytes(value));
        }
        #endregion

        #region Convert from Base64
        public static string FromBase64(this string value)
        {
            if (value == null)
            {
                return null;
            }
            // Invalid Base64 throws FormatException, unlike the JSON readers.
            byte[] data = System.Convert.FromBase64String(value);
            return Encoding.UTF8.GetString(data);
        }
        #endregion
    }
}
