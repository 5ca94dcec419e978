using System.Dynamic;
using Common.Services;
using PensionProviders.AppServices.Interfaces;
using ErrorInfo = Common.Services.ErrorInfo;

namespace PensionProviders.AppServices.Providers.Request_Commands
{
    using System.IO;
    using SDK.API.Interfaces;
    using SDK.CrossCutting;

    /// <summary>
    /// The upload command.
    /// </summary>
    internal class UploadCommand : PensionProvidersBaseCommand
    {
        /// <summary>
        /// The _drive manager.
        /// </summary>
        private readonly DriveManager _driveManager;

        /// <summary>
        /// The _folder.
        /// </summary>
        private readonly string _folder;

        /// <summary>
        /// Gets or sets the file name for drive.
        /// </summary>
        public string FileNameForDrive { get; set; }

        /// <summary>
        /// Gets or sets the data to send.
        /// </summary>
        public string StringData { get; set; }

        /// <summary>
        /// Gets or sets the data to upload as a stream.
        /// </summary>
        public Stream StreamData { get; set; }

        /// <summary>
        /// If not null override the default behaviour on content compression on the upload.
        /// </summary>
        public bool? ForceCompression { get; set; }

        /// <summary>
        /// Gets or sets the upload type.
        /// </summary>
        public UploadType UploadType { get; set; }

        /// <summary>
        /// Gets or sets the mime type to be set
        /// </summary>
        public MimeType MimeType { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="UploadCommand"/> class.
        /// </summary>
        /// <param name="log">
        /// The log.
        /// </param>
        /// <param name="token">
        /// The token.
        /// </param>
        /// <param name="accessToken">The access token.</param>
        /// <param name="datasetID">The Dataset ID.</param>
        /// <param name="driveFolder">
        /// The drive folder.
        /// </param>
        /// <param name="baseUrl">
        /// The base url.
        /// </param>
        /// <param name="profiler">
        /// The profiler.
        /// </param>
        public UploadCommand(
            IValidationCollection log,
         IToken token,
         string accessToken,
         string datasetID,
          string driveFolder,
            string baseUrl, 
            IProfiler profiler)
            : base(log, token, accessToken, datasetID, baseUrl, profiler)
        {
            this._driveManager = new DriveManager(profiler);
            // Fixed length is the default MIME type; the caller can change it before Execute.
            this.MimeType = MimeType.FixedLenth;
            this._folder = driveFolder;
        }

        /// <summary>
        /// The constructRequest.
        /// </summary>
        protected override void ConstructRequest()
        {
           // Not needed for now
        }

        /// <summary>
        /// The callRequest.
        /// </summary>
        /// <returns>
        /// The <see cref="Response"/>.
        /// </returns>
        protected override Response CallRequest()
        {
            // UploadType decides which data is sent: File uses FileNameForDrive, Stream uses
            // StreamData, and any other value sends StringData.
            switch (this.UploadType)
            {
                case UploadType.File:
                    return this._driveManager.UploadFile(
                        this.Url,
                        this._accessToken,
                        this._datasetId,
                        this._folder,
                        this.FileNameForDrive,
                        "DataUpload",
                        this.MimeType);

                case UploadType.Stream:
                    return this._driveManager.UploadStreamAsFile(
                        this.Url,
                        this._accessToken,
                        this._datasetId,
                        this._folder,
                        this.StreamData,
                        "DataUpload",
                        this.FileNameForDrive,
                        this.MimeType,
                        this.ForceCompression);
                // Any UploadType other than File or Stream falls through to the string upload.
                default:
                    return this._driveManager.UploadStringAsFile(
                        this.Url,
                        this._accessToken,
                        this._datasetId,
                        this._folder,
                        this.StringData,
                        "DataUpload",
                        this.FileNameForDrive,
                        this.MimeType);
            }
        }
    }
}
