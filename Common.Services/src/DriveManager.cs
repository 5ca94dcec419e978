namespace Common.Services
{
    using System;
    using System.IO;
    using System.Reflection;
    using Interfaces;
    using SDK.CrossCutting;
    using Uris;

    /// <summary>
    /// Files and folders of a dataset on the service's drive. An upload first asks the drive, with
    /// the access token, where to send the data (an Upload reply), sends it there, then tells the
    /// drive it has ended; a download asks where the file can be read (a Download reply) and reads
    /// the zip from there.
    /// </summary>
    public class DriveManager
    {
        private readonly IProfiler _profiler;

        public DriveManager(IProfiler profiler)
        {
            _profiler = profiler;
        }

        /// <summary>
        /// A new folder name, unique to one exchange with the service.
        /// </summary>
        public string GenerateGUID()
        {
            return Guid.NewGuid().ToString();
        }

        /// <summary>
        /// Uploads a file from disk under its own name.
        /// </summary>
        public Response UploadFile(string url, string accessToken, string datasetId, string folder, string filePath, string uploadType, MimeType mimeType)
        {
            var filename = filePath?.Substring(filePath.LastIndexOf('\\') + 1);
            return Upload(url, accessToken, datasetId, folder, filename, uploadType,
                          (handler, uploadUrl) => handler.UploadFile(uploadUrl, mimeType, filePath));
        }

        public Response UploadStringAsFile(string url, string accessToken, string datasetId, string folder, string data, string uploadType, string filename, MimeType mimeType)
        {
            return Upload(url, accessToken, datasetId, folder, filename, uploadType,
                          (handler, uploadUrl) => handler.UploadString(uploadUrl, mimeType, data, filename));
        }

        public Response UploadStreamAsFile(string url, string accessToken, string datasetId, string folder, Stream data, string uploadType, string filename, MimeType mimeType, bool? forceCompression)
        {
            return Upload(url, accessToken, datasetId, folder, filename, uploadType,
                          (handler, uploadUrl) => handler.UploadStream(uploadUrl, mimeType, data, filename, forceCompression));
        }

        /// <summary>
        /// On success Result holds the text of the file inside the downloaded zip and
        /// UnzippedFilename its name.
        /// </summary>
        public Response DownloadFile(string accessToken, file uri)
        {
            using (new ProfileStackHelper(_profiler, GetType().FullName, MethodBase.GetCurrentMethod().Name))
            {
                var handler = new RequestHandler(_profiler);
                var response = handler.SendRequest(accessToken, uri, Verb.GET);
                if (!response.Succeeded)
                    return response;

                var download = response.Result.FromJson<Download>();
                if (string.IsNullOrEmpty(download?.downloadUrl))
                    return new Response { status = response.status, Error = ErrorCodes.NoDataInResponse, Result = response.Result };

                return handler.DownloadFile(download.downloadUrl);
            }
        }

        public Response CheckFileStatus(string accessToken, filestatus uri)
        {
            return new RequestHandler(_profiler).SendRequest(accessToken, uri, Verb.GET);
        }

        public Response DeleteFile(string accessToken, file uri)
        {
            return new RequestHandler(_profiler).SendRequest(accessToken, uri, Verb.DELETE);
        }

        public Response DeleteFolder(string accessToken, folder uri)
        {
            return new RequestHandler(_profiler).SendRequest(accessToken, uri, Verb.DELETE);
        }

        /// <summary>
        /// Any step that does not succeed ends the upload with that step's response.
        /// </summary>
        private Response Upload(string url, string accessToken, string datasetId, string folder, string filename, string uploadType, Func<RequestHandler, string, Response> send)
        {
            using (new ProfileStackHelper(_profiler, GetType().FullName, MethodBase.GetCurrentMethod().Name))
            {
                var handler = new RequestHandler(_profiler);
                var uri = new file { url = url, datasetId = datasetId, folder = folder, filename = filename };
                var response = handler.SendRequest(accessToken, uri, Verb.PUT, new { type = uploadType }.ToJson());
                if (!response.Succeeded)
                    return response;

                var upload = response.Result.FromJson<Upload>();
                if (string.IsNullOrEmpty(upload?.uploadUrl))
                    return new Response { status = response.status, Error = ErrorCodes.NoDataInResponse, Result = response.Result };

                response = send(handler, upload.uploadUrl);
                if (!response.Succeeded || string.IsNullOrEmpty(upload.endUploadUrl))
                    return response;

                return handler.SendRequest(accessToken, upload.endUploadUrl, Verb.POST);
            }
        }
    }
}
