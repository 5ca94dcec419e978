/*
 * Sends a local document to a files-and-folders service in steps. GetDocumentUrl posts the file's
 * metadata and returns an upload response. UploadDocument PUTs the stream to a URL.
 * EndDocumentTransfer and GetFileStatus complete the upload and query it by tracking id. Each step
 * returns a Result whose Validation list gathers errors rather than throwing, and the request
 * callbacks fill Data only on the expected status. The mime type set in GetDocumentUrl is kept on
 * the instance and used by the PUT, so the same instance must run GetDocumentUrl or SetMimeType
 * before UploadDocument. MockFilesAndFoldersService does the same steps against local folders
 * under a root path.
 */
using ExportDocuments.AppServices.Interfaces;
using ExportDocuments.AppServices.Operations;
using ExportDocuments.AppServices.Settings;
using Newtonsoft.Json;
using Rapid;
using SDK.API.Interfaces;
using SDK.AppServices;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading.Tasks;


namespace ExportDocuments.AppServices.Service.FilesAndFolders
{
    public class FilesAndFoldersService : IFilesAndFoldersService
    {
        private Employee.Self.Service.Api _api;

        internal Rapid.IMocks ApiMocks { get; set; }

        /// <summary>
        /// Builds a new client on every read and applies ApiMocks when set, so mocks assigned after
        /// a request was built do not affect that request.
        /// </summary>
        internal Employee.Self.Service.Api Api
        {
            get
            {
                var api = new Employee.Self.Service.Api(RuntimeSettings.Instance.filesandfoldersurl);
                if (ApiMocks != null)
                    api.Mocks = ApiMocks;
                return api;
            }
        }

        /// <summary>
        /// Shared state between GetDocumentUrl and UploadStreamToUrlTask; stays null until
        /// SetMimeType runs.
        /// </summary>
        internal string _mimeType { get; set; }

        public void SetMimeType(string extension)
        {
            _mimeType = DocumentHelper.GetMimeTypeString(extension);
        }

        public IResult<Employee.Self.Service.UploadResponse> GetDocumentUrl(string bearerToken, string companyId, string fileName, OnlineDocumentsSummaryDTO dto, Employee.Self.Service.employee employee)
        {
            Result<Employee.Self.Service.UploadResponse> response = new Result<Employee.Self.Service.UploadResponse>();

            // Checks run in order and the first failure returns at once with a single entry; Ids
            // 1016 and 1014 are each reused for more than one kind of failure.
            if (String.IsNullOrEmpty(bearerToken))
            {
                response.Validation.Add(new ValidationResultClientImpl { Id = 1016, Description = "Sage account not provided." });
                return response;
            }

            if (String.IsNullOrEmpty(companyId))
            {
                response.Validation.Add(new ValidationResultClientImpl { Id = 1014, Description = "Employer ID not provided." });
                return response;
            }

            if (dto == null)
            {
                response.Validation.Add(new ValidationResultClientImpl { Id = 1014, Description = "Document not provided." });
                return response;
            }

            var request = Api.PostOrganisationsCompaniesGroupsDriveParentfolderpath();
            // The file must exist on disk at FullFilePath; its length and extension drive the size
            // and mime type sent below.
            var fileInfo = new FileInfo(dto.FullFilePath);
            if (!fileInfo.Exists)
            {
                response.Validation.Add(new ValidationResultClientImpl { Id = 1014, Description = "File not accessible" });
                return response;
            }

            this.SetMimeType(fileInfo.Extension);


            // The company id is sent as both organisation and company id, and the group is fixed
            // to "pending", the same as in the other two calls.
            var sdkRequest = request.WithCompanyId(companyId)
                .WithFileName(fileName)
                .WithOrganisationId(companyId)
                .WithGroupId("pending") //stops the trailing slash
                .WithAuthorization(bearerToken);

            var requestBody = new Employee.Self.Service.File
            {
                description = dto.FileName,
                name = fileName,
                size = (int)fileInfo.Length,
                mimeType = _mimeType,
                properties = employee != null ? new Employee.Self.Service.props { employee = employee } : null
            };

            // Data is set only in the OnCreated callback; otherwise the OnConnectionError and
            // OnAny callbacks add errors, so callers should check Validation as well as Data.
            sdkRequest.WithBody(requestBody)
                .OnCreated((rapidResponse) =>
                {
                    response.Data = rapidResponse.Value;
                })
                .OnConnectionError((r) => this.AddFilesAndFoldersErrors(r.Response, response))
                .OnAny((r) => this.AddFilesAndFoldersErrors(r.Response, response))
                .Call();
            return response;
        }

        [ExcludeFromCodeCoverage]
        public IResult<bool> UploadDocument(Stream document, string url, string bearerToken, string companyId)
        {
            Result<bool> response = new Result<bool>();
            if (String.IsNullOrEmpty(url))
            {
                response.Validation.Add(new ValidationResultClientImpl { Id = 1016, Description = "Url not provided." });
                return response;
            }

            if (String.IsNullOrEmpty(bearerToken))
            {
                response.Validation.Add(new ValidationResultClientImpl { Id = 1014, Description = "Sage account not provided." });
                return response;
            }

            if (String.IsNullOrEmpty(companyId))
            {
                response.Validation.Add(new ValidationResultClientImpl { Id = 1014, Description = "Employer ID not provided." });
                return response;
            }

            if (document == null)
            {
                response.Validation.Add(new ValidationResultClientImpl { Id = 1014, Description = "Document not provided." });
                return response;
            }


            try
            {
                // Task.Run(...).Result blocks the calling thread until the PUT finishes. Any
                // failure comes back wrapped in an AggregateException, which is why the catch
                // block reads InnerException.
                using (var webResponse = System.Threading.Tasks.Task.Run(
                                    async () => await UploadStreamToUrlTask(url, document)).Result)
                {
                    // Error statuses from HttpWebRequest usually surface as a WebException in the
                    // catch block. This check covers a response of 400 or above that is returned
                    // normally, recording its status code and description.
                    var result = webResponse as HttpWebResponse;

                    if (result != null && (int)result.StatusCode >= 400)
                    {
                        response.Validation.Add(new ValidationResultClientImpl { Id = (int)result.StatusCode, Description = result.StatusDescription });
                        return response;
                    }
                }
            }
            catch (Exception ex)
            {
                response.Validation.Add(new ValidationResultClientImpl { Description = ex.InnerException.Message });
                return response;
            }

            response.Data = true;
            return response;
        }

        [ExcludeFromCodeCoverage]
        private async Task<WebResponse> UploadStreamToUrlTask(string url, Stream streamToUpload)
        {
            // The body is written synchronously; only the response is awaited, through the
            // Begin/End pair wrapped by FromAsync.
            var fileReq = WebRequest.Create(url);
            fileReq.Method = "PUT";
            fileReq.ContentType = _mimeType;
            using (var stream = fileReq.GetRequestStream())
            {
                // Rewinding to 0 sends the whole stream even if the caller has already read from
                // it; the stream must therefore be seekable.
                streamToUpload.Position = 0;
                streamToUpload.CopyTo(stream);
            }

            return await Task.Factory.FromAsync(fileReq.BeginGetResponse, fileReq.EndGetResponse, null);
        }

        public IResult<Employee.Self.Service.CompleteUploadResponse> EndDocumentTransfer(string bearerToken, string companyId, string documentName, string trackingId)
        {
            Result<Employee.Self.Service.CompleteUploadResponse> response = new Result<Employee.Self.Service.CompleteUploadResponse>();
            // Unlike the earlier steps there is no input check here; the trackingId comes from the
            // upload step, and Data is set only on a 202 Accepted response.
            var request = Api.PostOrganisationsCompaniesGroupsDriveParentfolderpathFilenameServiceCompleteupload();

            var sdkRequest = request
                .WithCompanyId(companyId)
                .WithTrackingId(trackingId)
                .WithFileName(documentName)
                .WithOrganisationId(companyId)
                .WithGroupId("pending")
                .WithAuthorization(bearerToken);
            sdkRequest.OnAccepted((rapidResponse) =>
            {
                response.Data = rapidResponse.Value;
            })
                .OnConnectionError((r) => this.AddFilesAndFoldersErrors(r.Response, response))
                .OnAny((r) => this.AddFilesAndFoldersErrors(r.Response, response))
                .Call();
            return response;
        }

        public IResult<Status> GetFileStatus(string bearerToken, string companyId, string documentName, string trackingId)
        {
            Result<Status> response = new Result<Status>();
            var request = Api.HeadOrganisationsCompaniesGroupsDriveParentfolderpathFilenameServiceTrackupload();


            var sdkRequest = request.WithCompanyId(companyId)
                .WithTrackingId(trackingId)
                .WithFileName(documentName)
                .WithOrganisationId(companyId)
                .WithGroupId("pending")
                .WithAuthorization(bearerToken);

            // A HEAD request, so the status code alone is the answer: 201 maps to Status.Created
            // and 202 to Status.Accepted.
            sdkRequest.OnCreated((r) => { response.Data = Status.Created; })
                .OnAccepted((r) => { response.Data = Status.Accepted; })
                .OnConnectionError((r) => this.AddFilesAndFoldersErrors(r.Response, response))
                .OnAny((r) => this.AddFilesAndFoldersErrors(r.Response, response))
                .Call();
            return response;
        }


        /// <summary>
        /// Parses the body as the service's "$diagnoses" error format and adds one entry per
        /// diagnosis, each using the HTTP status as its Id. For example, a 400 with two diagnoses
        /// gives two entries with Id 400. With no diagnoses it adds one entry holding the status
        /// description.
        /// </summary>
        private void AddFilesAndFoldersErrors<T>(RestSharp.IRestResponse response, Result<T> result)
        {
            var errorObject = Common.Services.Convert.FromJson<fileAndFoldersError>(response.Content);
            if (errorObject != null && errorObject.diagnosis != null && errorObject.diagnosis.Any())
            {
                foreach (var error in errorObject.diagnosis)
                {
                    result.Validation.Add(new ValidationResultClientImpl
                    {
                        Id = (int)response.StatusCode,
                        Description = error.message
                    });
                }
                return;
            }

            result.Validation.Add(new ValidationResultClientImpl
            {
                Id = (int)response.StatusCode,
                Description = response.StatusDescription
            });
        }
    }

    /// <summary>
    /// Maps the "$"-prefixed keys of one diagnosis entry; formatArgs has no attribute and so binds
    /// by its own name.
    /// </summary>
    public class diagnosis
    {
        [JsonProperty(PropertyName = "$severity")]
        public string severity { get; set; }

        [JsonProperty(PropertyName = "$dataCode")]
        public string dataCode { get; set; }

        [JsonProperty(PropertyName = "$message")]
        public string message { get; set; }

        [JsonProperty(PropertyName = "$applicationCode")]
        public object applicationCode { get; set; }

        public List<object> formatArgs { get; set; }
    }

    public class fileAndFoldersError
    {
        [JsonProperty(PropertyName = "$diagnoses")]
        public diagnosis[] diagnosis { get; set; }
    }

    /// <summary>
    /// Writes to the local disk instead of the remote service: the "upload URL" is a file path
    /// under rootFolder\companyId\employeeId\pending\.
    /// </summary>
    [ExcludeFromCodeCoverage]
    internal class MockFilesAndFoldersService : IFilesAndFoldersService
    {
        private readonly string _rootFolder;

        internal MockFilesAndFoldersService(string rootFolder)
        {
            _rootFolder = rootFolder;
        }

        public void SetMimeType(string extension)
        {
            return;
        }

        public IResult<Employee.Self.Service.UploadResponse> GetDocumentUrl(string bearerToken, string companyId,
            string documentName, OnlineDocumentsSummaryDTO dto, Employee.Self.Service.employee employee)
        {
            // Needs a non-null employee, unlike the real service, which accepts null.
            var company = Path.Combine(_rootFolder, companyId + $"\\{employee.id}\\pending\\");
            Directory.CreateDirectory(company);

            return new Result<Employee.Self.Service.UploadResponse>
            {
                Data = new Employee.Self.Service.UploadResponse
                {
                    uploadUrl = Path.Combine(company, dto.FileNameAndExtension ?? "")
                }
            };
        }

        public IResult<bool> UploadDocument(Stream document, string url, string bearerToken, string companyId)
        {
            var result = new Result<bool>();
            try
            {
                // FileMode.CreateNew throws if the file already exists; that case is caught below
                // and reported with Id 1012.
                using (FileStream fileStream = new FileStream(url, FileMode.CreateNew))
                {
                    document.Position = 0;
                    document.CopyTo(fileStream);
                }
                result.Data = true;
            }
            catch (Exception ex)
            {
                result.Data = false;
                result.Validation.Add(new ValidationResultClientImpl { Id = 1012, Description = ex.Message });
                return result;
            }

            return result;
        }

        public IResult<Employee.Self.Service.CompleteUploadResponse> EndDocumentTransfer(string bearerToken,
            string companyId, string documentName, string trackingId)
        {
            // Always reports success with an empty completion response and no validation entries.
            return new Result<Employee.Self.Service.CompleteUploadResponse>
            {
                Data = new Employee.Self.Service.CompleteUploadResponse()
            };
        }

        public IResult<Status> GetFileStatus(string bearerToken, string companyId, string documentName,
            string trackingId)
        {
            // Always reports Created, so any polling loop ends after the first check.
            return new Result<Status>
            {
                Data = Status.Created
            };
        }
    }
}
