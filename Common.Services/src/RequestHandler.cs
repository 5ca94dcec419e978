/*
 * Sends HTTP requests and file transfers to a remote service, and turns each outcome into a
 * Response object instead of letting exceptions escape to the caller. JSON calls go through
 * HttpWebRequest and ReadResponse. Uploads build a byte array or stream, zip it with Ionic.Zip
 * when the MIME type is Zip, and pass it to one of two UploadData overloads. Downloads unzip the
 * first entry of the returned archive. Each public method runs inside a ProfileStackHelper and
 * records a GetDebugInfo summary in its finally block, and failures go through HandleException,
 * which fills in status, error code, message and any diagnoses.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using Common.Services.Communication;
using Common.Services.Interfaces;
using Common.Services.Logging;
using Common.Services.Serialisation;
using Common.Services.Uris;
using Ionic.Zip;
using SDK.API.Interfaces.Enumerations;
using SDK.CrossCutting;

namespace Common.Services
{
    public class RequestHandler
    {
        /// <summary>
        /// Web client timeout in milliseconds: 30 * 60 * 1000 = 1,800,000 ms, which is 30 minutes,
        /// used by every upload and download below.
        /// </summary>
        private const int _defaultTimeout = 30 * 60 * 1000;

        /// <summary>
        /// Exposed as a public field; the request bodies in this class are measured and written as
        /// UTF-8, and the web client responses are decoded with the client's own Encoding.
        /// </summary>
        public readonly System.Text.Encoding Encoding = System.Text.Encoding.ASCII;
        private readonly IProfiler _profiler;

        public RequestHandler(IProfiler profiler)
        {
            _profiler = profiler;
        }

        /// <summary>
        /// Passes an empty token, so the Authorization header becomes "Bearer " with nothing after
        /// it.
        /// </summary>
        public Response SendRequest(BaseUri Uri, Verb type, string json = null)
        {
            return SendRequest("", Uri.ToString(), type, json);
        }

        public Response SendRequest(string token, BaseUri Uri, Verb type, string json = null)
        {
            return SendRequest(token, Uri.ToString(), type, json);
        }

        /// <summary>
        /// The local response starts as an empty Response so the finally block always has something
        /// to log, even when the request fails before a reply arrives. On success it is replaced by
        /// the object ReadResponse builds. On failure HandleException fills in the original object.
        /// </summary>
        public Response SendRequest(string token, string uri, Verb type, string json = null)
        {
            var response = new Response();
            var disposableProfiler =
                new ProfileStackHelper(_profiler, GetType().FullName, MethodBase.GetCurrentMethod().Name);
            using (disposableProfiler)
            {
                try
                {
                    var authorisation = "Bearer " + token;
                    var httpWebRequest = (HttpWebRequest) WebRequest.Create(uri);
                    httpWebRequest.Method = type.Description();
                    httpWebRequest.Headers.Add("Authorization", authorisation);
                    httpWebRequest.Headers.Add("PDX-Application", "your-application-id");
                    // Length is counted in UTF-8 bytes, not characters, to match StreamWriter's
                    // default UTF-8 encoding; for example "é" counts as 2 bytes, so a body of
                    // {"a":"é"} has length 10.
                    httpWebRequest.ContentLength = string.IsNullOrEmpty(json)
                        ? 0
                        : System.Text.Encoding.UTF8.GetByteCount(json);

                    // ContentType must be set before GetRequestStream, because HttpWebRequest
                    // rejects header changes once the request stream is open. Without a body, the
                    // Content-Type header is left unset.
                    if (!string.IsNullOrWhiteSpace(json))
                    {
                        httpWebRequest.ContentType = MimeType.Json.Description();
                        using (var streamWriter = new StreamWriter(httpWebRequest.GetRequestStream()))
                        {
                            streamWriter.Write(json);
                            streamWriter.Flush();
                            streamWriter.Close();
                        }
                    }

                    // HttpWebRequest.GetResponse throws a WebException for 4xx and 5xx statuses,
                    // so error replies reach HandleException through the catch and never reach
                    // ReadResponse.
                    response = ReadResponse(httpWebRequest.GetResponse());
                }
                catch (Exception ex)
                {
                    HandleException(response, ex, ErrorCodes.UnableToSendRequest);
                    
                }
                finally
                {
                    // Passed as a lambda, so the summary reflects the response as it stands after
                    // the try or catch has finished.
                    disposableProfiler.ProfileAddSingleJson(() => GetDebugInfo(type, uri, response, json));
                }
            }

            return response;
        }

        /// <summary>
        /// Validation happens before the profiler is created, so a missing URI, an empty path or an
        /// absent file returns at once with UnableToSendRequest and nothing is profiled.
        /// </summary>
        public Response UploadFile(string uri, MimeType mimeType, string filePath)
        {
            var response = new Response();

            if (string.IsNullOrEmpty(uri) || string.IsNullOrEmpty(filePath))
            {
                return new Response
                    {Result = "Uri or file path cannot be null or empty", Error = ErrorCodes.UnableToSendRequest};
            }

            if (!File.Exists(filePath))
            {
                return new Response
                    {Result = "File to upload cannot be found.", Error = ErrorCodes.UnableToSendRequest};
            }

            var disposableProfiler =
                new ProfileStackHelper(_profiler, GetType().FullName, MethodBase.GetCurrentMethod().Name);
            using (disposableProfiler)
            {
                try
                {
                    // Keeps the text after the last backslash as the zip entry name, for example
                    // "C:\data\out.json" gives "out.json"; with no backslash, LastIndexOf returns
                    // -1, so the start is 0 and the whole path is kept.
                    var filenameToZip = filePath.Substring(filePath.LastIndexOf('\\') + 1);
                    // The file is read as text and encoded back to UTF-8 bytes, so it is handled
                    // as text, not copied byte for byte.
                    var fileContents = File.ReadAllText(filePath);
                    var zipFile = mimeType == MimeType.Zip
                        ? CompressString(filenameToZip, fileContents)
                        : System.Text.Encoding.UTF8.GetBytes(fileContents);

                    // UploadData catches its own exceptions, so the catch below only sees failures
                    // from reading or compressing the file.
                    UploadData(uri, Verb.Put, zipFile, mimeType, response);
                }
                catch (Exception ex)
                {
                    HandleException(response, ex, ErrorCodes.UnableToSendRequest);
                }
                finally
                {
                    disposableProfiler.ProfileAddSingleJson(() => GetDebugInfo(Verb.Put, uri, response, null));
                }
            }

            return response;
        }

        /// <summary>
        /// Unlike UploadFile, validation sits inside the profiler scope, so the early return still
        /// runs the finally block.
        /// </summary>
        public Response UploadString(string uri, MimeType mimeType, string json, string filename)
        {
            var response = new Response();

            var disposableProfiler =
                new ProfileStackHelper(_profiler, GetType().FullName, MethodBase.GetCurrentMethod().Name);
            using (disposableProfiler)
            {
                try
                {
                    if (string.IsNullOrEmpty(uri) || string.IsNullOrEmpty(json))
                    {
                        return new Response
                        {
                            Result = "Uri or Json data cannot be null or empty",
                            Error = ErrorCodes.UnableToSendRequest
                        };
                    }

                    // CompressString returns an empty array when filename is null or empty, so a
                    // Zip upload with no filename sends zero bytes.
                    var compressedFile = mimeType == MimeType.Zip
                        ? CompressString(filename, json)
                        : System.Text.Encoding.UTF8.GetBytes(json);

                    UploadData(uri, Verb.Put, compressedFile, mimeType, response);
                }
                catch (Exception ex)
                {
                    HandleException(response, ex, ErrorCodes.UnableToSendRequest);
                }
                finally
                {
                    disposableProfiler.ProfileAddSingleJson(() => GetDebugInfo(Verb.Put, uri, response, json));
                }
            }

            return response;
        }

        /// <summary>
        /// The forceCompression flag only narrows zipping: null and true both zip when mimeType is
        /// Zip, and false never zips. For example, Zip with false uploads the raw stream with a Zip
        /// content type.
        /// </summary>
        public Response UploadStream(string uri, MimeType mimeType, Stream json, string filename, bool? forceCompression = null)
        {
            var response = new Response();

            var disposableProfiler =
                new ProfileStackHelper(_profiler, GetType().FullName, MethodBase.GetCurrentMethod().Name);
            using (disposableProfiler)
            {
                try
                {
                    // A null stream throws on Length here, and that exception is reported through
                    // HandleException as UnableToSendRequest.
                    if (string.IsNullOrEmpty(uri) || json.Length == 0)
                    {
                        return new Response
                        {
                            Result = "Uri or Json data cannot be null or empty",
                            Error = ErrorCodes.UnableToSendRequest
                        };
                    }

                    Stream compressedFile;
                    if (forceCompression.HasValue)
                    {
                        if (forceCompression.Value)
                        {
                            compressedFile = mimeType == MimeType.Zip
                                ? CompressStreamToStream(filename, json)
                                : json;
                        }
                        else
                        {
                            compressedFile = json;
                        }
                    }
                    else
                    {
                        compressedFile = mimeType == MimeType.Zip
                            ? CompressStreamToStream(filename, json)
                            : json;
                    }


                    UploadData(uri, Verb.Put, compressedFile, mimeType, response);
                }
                catch (Exception ex)
                {
                    HandleException(response, ex, ErrorCodes.UnableToSendRequest);
                }
                finally
                {
                    // The stream body is not included in the debug summary; an empty string is
                    // logged in its place.
                    disposableProfiler.ProfileAddSingleJson(() => GetDebugInfo(Verb.Put, uri, response, string.Empty));
                }
            }

            return response;
        }

        /// <summary>
        /// Rewinds the input so the whole stream is zipped into a single entry named filename, and
        /// disposes the input stream once saved, so callers cannot reuse it. The returned
        /// MemoryTributary is left positioned at its end, which is why UploadData rewinds it. An
        /// empty filename returns null without touching the input.
        /// </summary>
        private Stream CompressStreamToStream(string filename, Stream fileContents)
        {
            if (!string.IsNullOrEmpty(filename))
            {
                fileContents.Position = 0;

                var ms = new MemoryTributary();
                using (fileContents)
                {
                    using (var zipFile = new ZipFile())
                    {
                        zipFile.AddEntry(filename, fileContents);
                        zipFile.Save(ms);

                        return ms;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// The write stream from OpenWrite sends the upload when it is disposed, so the reply is
        /// read only after that inner using block ends. MemoryTributary data is rewound and written
        /// whole. Any other stream is copied from its current position.
        /// </summary>
        private void UploadData(string uri, Verb verb, Stream data, MimeType mimeType, Response response)
        {
            try
            {
                using (var client = new SageWebClient(_defaultTimeout, true))
                {
                    client.Headers.Clear();
                    client.Headers.Add("Content-Type", mimeType.Description());

                    using (var stream = client.OpenWrite(uri, verb.Description()))
                    {
                        var ms = data as MemoryTributary;

                        if (ms != null)
                        {
                            ms.Position = 0;
                            ms.WriteTo(stream);
                        }
                        else
                        {
                            data.CopyTo(stream);
                        }
                    }

                    response.Result = client.ResponseString;
                }

                // Only reached when no exception occurred; on failure HandleException sets the
                // status, if any, and the error.
                response.status = HttpStatus.OK;
            }
            catch (Exception ex)
            {
                HandleException(response, ex, ErrorCodes.UnableToSendRequest);
            }
        }

        /// <summary>
        /// The body must be a zip archive: non-zip data makes ZipFile.Read throw, which reports
        /// UnableToDownloadFile. An archive with no entries yields an empty Result and a null
        /// UnzippedFilename, with status OK.
        /// </summary>
        public Response DownloadFile(string uri)
        {
            var response = new Response();
            string unzippedFilename = null;

            var disposableProfiler =
                new ProfileStackHelper(_profiler, GetType().FullName, MethodBase.GetCurrentMethod().Name);
            using (disposableProfiler)
            {
                try
                {
                    using (var wc = new SageWebClient(_defaultTimeout, false))
                    {
                        wc.Headers.Clear();
                        var compressedFile = DecompressResponse(wc.DownloadData(uri), out unzippedFilename);
                        // The extracted bytes are decoded with the web client's Encoding, not with
                        // the public Encoding field of this class.
                        var unzippedData = wc.Encoding.GetString(compressedFile);

                        response.status = HttpStatus.OK;
                        response.Result = unzippedData;
                        response.UnzippedFilename = unzippedFilename;
                    }
                }
                catch (Exception ex)
                {
                    HandleException(response, ex, ErrorCodes.UnableToDownloadFile);
                }
                finally
                {
                    disposableProfiler.ProfileAddSingleJson(() => GetDebugInfo(Verb.Get, uri, response, null));
                }
            }

            return response;
        }

        /// <summary>
        /// Three outcomes. A WebException carrying an HTTP response records the server status, the
        /// given code, any diagnoses from a JSON error body and the status description. A TLS
        /// channel failure gets its own error code. Everything else records the given code and the
        /// exception message. For example, a 404 reply gives status 404, Error = errorCode and
        /// Result "Not Found".
        /// </summary>
        private void HandleException(Response response, Exception e, ErrorCodes errorCode)
        {
            if (e is WebException)
            {
                var httpWebResponse = (e as WebException).Response as HttpWebResponse;
                if (httpWebResponse != null)
                {
                 
                        response.Error = errorCode;
                        response.status = (HttpStatus) httpWebResponse.StatusCode;
                        var stream = httpWebResponse.GetResponseStream();
                        if (stream != null)
                        {
                            var reader = new StreamReader(stream);
                            var content = reader.ReadToEnd();
                            // Only an error body that parses and has a diagnoses list adds
                            // entries; otherwise the status and description are still recorded.
                            var error = Convert.FromJson<ErrorInfo>(content, false);
                            if (error != null && error.diagnoses != null)
                            {
                                // Diagnoses are appended to any list already on the response, not
                                // substituted for it.
                                if (response.PDXDiagnosesErrors == null)
                                {
                                    response.PDXDiagnosesErrors = new List<Diagnosis>();
                                }

                                foreach (var diagnosi in error.diagnoses)
                                    response.PDXDiagnosesErrors.Add(diagnosi);
                            }
                           
                        }

                        response.Result = httpWebResponse.StatusDescription;
                    
                    return;
                }

                // Only checked when the WebException has no HTTP response, as the return above
                // ends the method in that case.
                if ((e as WebException).Status == WebExceptionStatus.SecureChannelFailure)
                {
                    response.Error = ErrorCodes.UnableToComminicateTls;
                    response.Result = e.Message;
                    return;
                }
            }
            // Used both for non-web exceptions and for WebExceptions with neither an HTTP response
            // nor a TLS failure.
            response.Error = errorCode;
            response.Result = e.Message;
        }

        /// <summary>
        /// Reads the whole reply body as text into Result, and copies the HTTP status code onto the
        /// Response.
        /// </summary>
        private Response ReadResponse(WebResponse webResponse)
        {
            var response = new Response();
            var httpWebResponse = (HttpWebResponse) webResponse;

            if (httpWebResponse != null)
            {
                response.status = (HttpStatus) httpWebResponse.StatusCode;
                using (var responseStream = httpWebResponse.GetResponseStream())
                {
                    var contentFromPDX = new StreamReader(responseStream).ReadToEnd();
                    response.Result = contentFromPDX;
                    if (response.Result == null)
                    {
                        response.Error = ErrorCodes.NoDataInResponse;
                    }
                }
            }

            return response;
        }

        /// <summary>
        /// Zips the UTF-8 bytes of fileContents as a single entry named filename and returns the
        /// archive bytes. ToArray is called before the streams are disposed. An empty name or empty
        /// content returns an empty array.
        /// </summary>
        private byte[] CompressString(string filename, string fileContents)
        {
            if (!string.IsNullOrEmpty(fileContents) && !string.IsNullOrEmpty(filename))
            {
                var uncompressedFile = System.Text.Encoding.UTF8.GetBytes(fileContents);

                using (var uncompressedFileStream = new MemoryStream(uncompressedFile))
                {
                    using (var compressedFileStream
                        = new MemoryStream(uncompressedFile.Count()))
                    {
                        using (var zipFile = new ZipFile())
                        {
                            zipFile.AddEntry(filename, uncompressedFileStream);
                            zipFile.Save(compressedFileStream);
                            return compressedFileStream.ToArray();
                        }
                    }
                }
            }

            return new byte[0];
        }

        /// <summary>
        /// Returns the bytes of the first entry and sets unzippedFilename to its name. The out
        /// parameter is assigned on both paths, so an empty archive yields a null name and an empty
        /// array.
        /// </summary>
        private byte[] DecompressResponse(byte[] bytes, out string unzippedFilename)
        {
            using (var compressedFileStream = new MemoryStream(bytes))
            {
                using (var unCompressedFileStream
                    = new MemoryStream())
                {
                    using (var zipFile = ZipFile.Read(compressedFileStream))
                    {
                        if (zipFile.Count > 0)
                        {
                            // Just in case we are sent more than one file in the zip file, take the first
                            var zipEntry = zipFile.ElementAt(0);
                            unzippedFilename = zipEntry.FileName;
                            zipEntry.Extract(unCompressedFileStream);
                            return unCompressedFileStream.ToArray();
                        }
                    }
                }
            }

            unzippedFilename = null;
            return new byte[0];
        }


        /// <summary>
        /// Sends the whole array in one synchronous call and decodes the reply with the client's
        /// Encoding. Status OK is set only when UploadData returns without throwing.
        /// </summary>
        private void UploadData(string uri, Verb verb, byte[] data, MimeType mimeType, Response response)
        {
            try
            {
                using (var client = new SageWebClient(_defaultTimeout, false))
                {
                    client.Headers.Clear();

                    client.Headers.Add("Content-Type", mimeType.Description());

                    var resp = client.UploadData(uri, verb.Description(), data);
                    response.Result = client.Encoding.GetString(resp);
                    response.status = HttpStatus.OK;
                }
            }
            catch (Exception ex)
            {
                HandleException(response, ex, ErrorCodes.UnableToSendRequest);
            }
        }

        /// <summary>
        /// Builds a multi-line text summary: a URI line, a service line from PdxResponse.Result,
        /// then one "Diagnosis Error" line for each diagnosis whose message is not null. For
        /// example, two diagnoses, one with a null message, give three lines.
        /// </summary>
        private string GetDebugInfo(Verb type, string uri, Response response, string json)
        {
            var pdxResponse = new PdxResponse(response);
            string debugInfo;

            try
            {
                debugInfo = $"\"URI:\" {uri}";

                debugInfo += $"\n\"PdxService\": {pdxResponse.Result}";
                if (response.PDXDiagnosesErrors != null)
                {
                    debugInfo =
                        response.PDXDiagnosesErrors.Where(error => error.message != null)
                            .Aggregate(debugInfo,
                                (current, error) =>
                                    current + $"\n\"Diagnosis Error\": {error.message}");
                }
            }
            catch (Exception e)
            {
                // If building the summary throws, the summary becomes the inner exception's
                // message when present, otherwise the exception's own message.
                debugInfo = e.InnerException == null ? e.Message : e.InnerException.Message;
            }

            return debugInfo;
        }
    }
}
