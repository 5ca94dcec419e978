using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using Common.Services;
using Common.Services.Extensions;
using PensionProviders.AppServices.Interfaces;
using PensionProviders.AppServices.Persistence;
using PensionProviders.AppServices.Providers.Json;
using PensionProviders.AppServices.Providers.Request_Commands;
using SDK.API.Interfaces;
using SDK.AppServices;

namespace PensionProviders.AppServices
{
    public partial class AppServiceProviders
    {
        public IResult<int> CountHistoricalRecords()
        {
            var result = new Result<int>();
            result.Data = CountHistoricalExports(result.Validation);
            return result;
        }

        /// <summary>
        /// The submissions kept locally, completed ones included.
        /// </summary>
        public IResult<ICollection<ExportStatusDTO>> LoadHistoricalData(CommandOperation operation)
        {
            var result = new Result<ICollection<ExportStatusDTO>>();
            LoadHistoricalExport(result, true);
            return result;
        }

        /// <summary>
        /// Adds the submissions kept locally to the statuses the result already holds.
        /// </summary>
        private void LoadHistoricalExport(IResult<ICollection<ExportStatusDTO>> result, bool includeHistorical)
        {
            var historical = LoadHistoricalExport(result.Validation, includeHistorical);
            if (result.Data == null)
            {
                result.Data = new List<ExportStatusDTO>();
            }

            foreach (var status in historical)
            {
                result.Data.Add(status);
            }
        }

        /// <summary>
        /// Uploads each of the given CSV files to the drive folder under its own name.
        /// </summary>
        public IResult UploadCSVFiles(CommandOperation operation, ImportDTO dto)
        {
            var result = new Result();

            Validate.Dto(dto, result.Validation);
            Validate.Connection(result.Validation);
            if (result.Fail())
                return result;

            foreach (var csvFile in dto.CSVFileToUpload ?? new List<string>())
            {
                new UploadCommand(result.Validation, Token, dto.AccessToken, dto.DatasetID, dto.DriveFolder, RuntimeSettings.Instance.serviceurl, Profiler)
                {
                    UploadType = UploadType.File,
                    FileNameForDrive = csvFile
                }.Execute();

                if (result.Fail())
                    break;
            }

            return result;
        }

        /// <summary>
        /// Sends the payroll's data for the provider to the drive folder and asks the service for
        /// the provider's preview of it. While the service is still working on a preview the
        /// result carries ExportInProgress and no data: its statuses come with a later call.
        /// </summary>
        public IResult<ICollection<ExportStatusDTO>> Preview(CommandOperation operation, PreviewDTO preview)
        {
            var result = new Result<ICollection<ExportStatusDTO>> { Data = new List<ExportStatusDTO>() };

            Validate.Dto(preview, result.Validation);
            Validate.Connection(result.Validation);
            if (result.Fail())
                return result;

            var driveInfo = new DriveInfoDTO { AccessToken = preview.AccessToken, DatasetID = preview.DataSetId, DriveFolder = preview.DriveFolder };
            var company = ProviderServicesDataProxy.GetCompany();

            using (var repo = Persister(result.Validation))
            {
                var previewEvent = repo.DataProxy.GetInProgressPreviewEvent(preview.Provider);
                if (previewEvent == null)
                {
                    SendMessage(new ProgressMessage() { Message = "Uploading payroll data for " + preview.Provider.ToLowerInvariant() });

                    new UploadCommand(result.Validation, Token, preview.AccessToken, preview.DataSetId, preview.DriveFolder, RuntimeSettings.Instance.serviceurl, Profiler)
                    {
                        UploadType = UploadType.String,
                        StringData = Common.Services.Convert.ToJson(PayrollUpload.Create(company, preview.Provider), false),
                        FileNameForDrive = string.Format("{0}_payroll.json", preview.Provider),
                        MimeType = MimeType.Json
                    }.Execute();

                    if (result.Fail())
                        return result;

                    var exportDto = new ExportDTO { AccessToken = preview.AccessToken, DataSetId = preview.DataSetId, DriveFolder = preview.DriveFolder, Provider = preview.Provider, RequestType = preview.RequestType };
                    new ExportCommand(result.Validation, Token, company.CurrentProcessDate ?? DateTime.Today, exportDto, preview.Provider, null, MapRequestType(preview.RequestType, true), RuntimeSettings.Instance.serviceurl, Profiler, repo).Execute();

                    if (result.Fail())
                        return result;

                    previewEvent = repo.DataProxy.GetInProgressPreviewEvent(preview.Provider);
                }

                if (previewEvent != null && !string.IsNullOrEmpty(previewEvent.StatusUrl))
                {
                    var command = new ExportStatusCommand(result.Validation, Token, driveInfo, RuntimeSettings.Instance.serviceurl, Profiler, repo)
                    {
                        Event = previewEvent,
                        StatusUrl = previewEvent.StatusUrl
                    };
                    command.Execute();

                    if (command.Status == Interfaces.Status.Completed && command.Files != null && command.Files.Any())
                    {
                        var status = new ExportStatusDTO { Provider = new ProviderDTO { name = previewEvent.Provider }, RequestType = preview.RequestType, PreviewDatas = DownloadPreview(previewEvent, command.Files, driveInfo, result.Validation, repo).ToArray() };
                        result.Data.Add(status);
                        return result;
                    }
                }
            }

            if (result.Success())
            {
                result.Validation.Add(new ValidationResultClientImpl
                {
                    Id = (int)ErrorCode.ExportInProgress,
                    ResultType = ValidationResultType.Information,
                    Description = "The preview is still in progress"
                });
            }

            return result;
        }

        /// <summary>
        /// Reads the service's answers to a preview: each is kept on the preview's event, where an
        /// export of the preview patches its changes in, and handed back as a preview result.
        /// </summary>
        private IEnumerable<PreviewResultDTO> DownloadPreview(ExportEvent previewEvent, ICollection<FileDownloadDTO> files, DriveInfoDTO driveInfo, IValidationCollection log, PensionProvidersRepository repo)
        {
            var previews = new List<PreviewResultDTO>();
            foreach (var file in files)
            {
                var download = new ExportDownloadCommand(log, Token, driveInfo, previewEvent.Provider, RuntimeSettings.Instance.serviceurl, Profiler, repo)
                {
                    DriveFileName = file.DriveFileName,
                    RealFileName = file.RealFilename
                };
                download.Execute();
                if (!log.Succeeded)
                    break;

                var response = download.GetDownloadedData<ExportResponse>();
                previewEvent.Validation = response;
                previewEvent.Status = HttpStatus.OK;
                repo.Repository.AddOrUpdate(previewEvent);

                var preview = DTOMapper.MapJson<ExportResponse, PreviewResultDTO>(response);
                preview.Provider = previewEvent.Provider;
                preview.Filename = download.RealFileName;
                preview.CreationDate = previewEvent.Created;
                preview.Json = download.DownloadedResult;
                previews.Add(preview);
            }

            return previews;
        }

        /// <summary>
        /// The request type the service is sent: web submissions are sent on to the provider, every
        /// other kind comes back as files; a preview is marked as one.
        /// </summary>
        private static RequestType MapRequestType(ImportExportRequestType requestType, bool preview)
        {
            var type = requestType == ImportExportRequestType.Web ? RequestType.Web : RequestType.Csv;
            return preview ? type | RequestType.Preview : type;
        }

        /// <summary>
        /// The state of an employee's submission from the service's result for it: a web
        /// submission waits for the provider until it has one, files are done once made.
        /// </summary>
        private static ImportExportStateType Map(ImportExportRequestType exportType, bool? operationResult)
        {
            if (operationResult == false)
                return ImportExportStateType.FAILED;

            if (operationResult == true || exportType != ImportExportRequestType.Upload)
                return ImportExportStateType.COMPLETED;

            return ImportExportStateType.IN_PROGRESS;
        }

        /// <summary>
        /// A client or server error.
        /// </summary>
        private static bool Fail(HttpStatusCode status)
        {
            return (int)status >= 400;
        }

        /// <summary>
        /// Saves the files the service made for an export in the submissions folder; a JSON file is
        /// the service's summary of the submission and is kept as its history.
        /// </summary>
        private void SaveExportData(string provider, DateTime created, ICollection<FileDownloadDTO> files, DriveInfoDTO driveInfo, ImportExportRequestType operation, IValidationCollection log, PensionProvidersRepository repo)
        {
            var folder = GetSubmissionsPath(log, repo);
            foreach (var file in files)
            {
                var download = new ExportDownloadCommand(log, Token, driveInfo, provider, RuntimeSettings.Instance.serviceurl, Profiler, repo)
                {
                    DriveFileName = file.DriveFileName,
                    RealFileName = file.RealFilename
                };
                download.Execute();
                if (!log.Succeeded || download.DownloadedResult == null)
                    continue;

                var fileName = download.RealFileName ?? file.DriveFileName;
                download.StoreDataToFile(download.DownloadedResult, folder, fileName);

                if (string.Equals(Path.GetExtension(fileName), ".json", StringComparison.OrdinalIgnoreCase))
                {
                    var response = download.GetDownloadedData<ExportResponse>();
                    SaveHistoricalExport(response, provider, operation, created, DateTime.Now, repo);
                }
            }
        }

        private void DeleteRequest(DriveInfoDTO dto, ExportEvent exportEvent, IValidationCollection log)
        {
            new DeleteRequestCommand(log, Token, dto.AccessToken, dto.DatasetID, exportEvent.Folder, exportEvent.Provider, exportEvent.RequestID.ToString(), RuntimeSettings.Instance.serviceurl, Profiler).Execute();
        }

        private void DeleteRequest(DriveInfoDTO dto, string provider, string requestId, IValidationCollection log)
        {
            new DeleteRequestCommand(log, Token, dto.AccessToken, dto.DatasetID, dto.DriveFolder, provider, requestId, RuntimeSettings.Instance.serviceurl, Profiler).Execute();
        }

        private void DeleteFolder(DriveInfoDTO dto, IValidationCollection log)
        {
            log.Add(DeleteFolder(CommandOperation.Execute, dto));
        }

        /// <summary>
        /// Asks the service for the provider's data; the request's status comes back in Data.
        /// </summary>
        private IResult<RequestStatusDTO> Import(ImportDTO dto)
        {
            var result = new Result<RequestStatusDTO>();
            var driveInfo = new DriveInfoDTO { AccessToken = dto.AccessToken, DatasetID = dto.DatasetID, DriveFolder = dto.DriveFolder };
            var watermark = GetImportHighWatermark(CommandOperation.Execute, dto.Provider);
            result.Validation.Add(watermark);

            new ImportCommand(result.Validation, Token, driveInfo, dto.Provider, MapRequestType(dto.RequestType, false), RuntimeSettings.Instance.serviceurl, watermark.Data, Profiler)
            {
                Result = result
            }.Execute();

            return result;
        }
    }
}
