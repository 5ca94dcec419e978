using PensionProviders.AppServices.Interfaces;
using Common.Services;
using Common.Services.Interfaces.CloudId;
using PensionProviders.AppServices.Persistence;
using SDK.API.Interfaces;
using SDK.CrossCutting;

namespace PensionProviders.AppServices.Providers.Request_Commands
{
    using System.IO;

    /// <summary>
    /// The pension providers base command.
    /// </summary>
    internal abstract class PensionProvidersBaseCommand : BaseCommand
    {

        /// <summary>
        /// Gets the Persister.
        /// </summary>
        protected PensionProvidersRepository Persister { get; private set; }

        /// <summary>
        /// The _datasetId.
        /// </summary>
        protected readonly string _datasetId;
       
        /// <summary>
        /// Cloud id context
        /// </summary>
        private CloudIdContext cloudIdContext;

        /// <summary>
        /// Initializes a new instance of the <see cref="PensionProvidersBaseCommand"/> class.
        /// </summary>
        /// <param name="log">
        /// The log.
        /// </param>
        /// <param name="token">The token.</param>
        /// <param name="accessToken">
        /// The access token.
        /// </param>
        /// <param name="profiler">
        /// The profiler.
        /// </param>
        /// <param name="baseUrl">The base rul.</param>
        /// <param name="datasetId">DatasetId.</param>
        protected PensionProvidersBaseCommand(IValidationCollection log, IToken token, string accessToken, string datasetId, string baseUrl, IProfiler profiler)
            : base(log, token, accessToken, baseUrl, profiler, RuntimeSettings.Instance.ConfigTimeout, RuntimeSettings.Instance.MaxWaitTime)
        {
            // This constructor leaves Persister null, so commands that save to the database must
            // use the overload that takes a repository.
            this._datasetId = datasetId;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="log">
        /// The log.
        /// </param>
        /// <param name="token">The token.</param>
        /// <param name="accessToken">
        /// The access token.
        /// </param>
        /// <param name="profiler">
        /// The profiler.
        /// </param>
        /// <param name="baseUrl">
        /// The base rul.
        /// </param>
        /// <param name="datasetId">
        /// The datasetId.
        /// </param>
        /// <param name="persister">
        /// The Persister database connection object.
        /// </param>
        protected PensionProvidersBaseCommand(
            IValidationCollection log,
            IToken token,
            string accessToken,
            string datasetId,
            string baseUrl, 
            IProfiler profiler,
            PensionProvidersRepository persister)
            : this(log, token, accessToken, datasetId, baseUrl, profiler)
        {
            this.Persister = persister;
        }

        /// <summary>
        /// The logErrors.
        /// </summary>
        /// <param name="response">The response.</param>
        protected override void LogErrors(Response response)
        {
            // Need to catch if we are returning a list of ERRORS or a list of Diagnoses
            var errorResult = Convert.FromJson<ErrorInfo>(response.Result, false);
            // Errors can come back as an ErrorInfo body or in another shape; if the body does not
            // parse as ErrorInfo, the raw response is validated instead.
            if (errorResult != null)
            {
                Validate.Response(errorResult, this._log, (int)response.status);
            }
            else
            {
                Validate.Response(response, this._log);
            }
        }

        /// <summary>
        /// Gets cloud id context
        /// </summary>
        /// <returns>cloud id context</returns>
        protected override CloudIdContext GetCloudIdContext()
        {
            // The cloud id context is fetched once, on first use, and then kept for the life of
            // the command.
            return this.cloudIdContext ?? (this.cloudIdContext = RuntimeSettings.Instance.GetCloudIdContext(this.Token));
        }

        /// <summary>
        /// Stores the data to file in the given folder
        /// </summary>
        /// <param name="text">The text to store in the nominated file </param>
        /// <param name="folder">The folder </param>
        /// <param name="filename">The file name </param>
        public void StoreDataToFile(string text, string folder, string filename)
        {
            if (!Directory.Exists(folder))
            {
                // CreateDirectory also makes any missing parent folders. WriteAllText then
                // replaces any existing file with the same name.
                Directory.CreateDirectory(folder);
            }
            File.WriteAllText(Path.Combine(folder, filename), text);
        }

        /// <summary>
        /// Stores the data to file in the given folder with compression.
        /// </summary>
        /// <param name="data">The data to store in the nominated file </param>
        /// <param name="folder">The folder </param>
        /// <param name="filename">The file name </param>

        public void StoreCompressedDataToFile(Stream data, string folder, string filename)
        {
            if (!Directory.Exists(folder))
            {
                Directory.CreateDirectory(folder);
            }

            // FileMode.Create cuts an existing file short. The stream is copied from its current
            // position, so a stream that has already been read must be rewound first.
            using (var fileStream = new FileStream(Path.Combine(folder, filename), FileMode.Create))
            {
                data.CopyTo(fileStream);
            }
        }

    }

}
