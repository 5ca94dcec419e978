using System.Collections.Generic;
using System.Linq;
using Common.Services;
using Common.Services.Extensions;
using PensionProviders.AppServices.Interfaces;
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

        public IResult<ICollection<ExportStatusDTO>> Preview(CommandOperation operation, PreviewDTO preview)
        {
            var result = new Result<ICollection<ExportStatusDTO>> { Data = new List<ExportStatusDTO>() };
            return result;
        }
    }
}
