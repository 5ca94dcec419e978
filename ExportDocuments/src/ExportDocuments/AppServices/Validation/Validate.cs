/*
 * Provides static checks that add error entries to a validation log instead of throwing. Each Dto
 * overload logs NullDto when its dto is null. The AdminDTO and UploadDTO overloads also log a
 * missing serial number (PSN) and a missing account number (SAN), and each check runs
 * independently, so both entries can appear together. Connection logs ConnectionLost when no
 * internet connection is detected. Callers read the log afterwards to decide whether to continue.
 */
using ExportDocuments.AppServices.Interfaces;
using ExportDocuments.AppServices.Interfaces.DTOs;
using ExportDocuments.AppServices.Interfaces.Enums;
using SDK.API.Interfaces;
using SDK.AppServices;

namespace ExportDocuments.AppServices.Validation
{
    internal class Validate
    {
        /// <summary>
        /// Both field checks run on a non-null dto, so a dto lacking both values produces two
        /// entries. An empty string counts as missing, just like null.
        /// </summary>
        internal static void Dto(AdminDTO dto, IValidationCollection log)
        {
            if (dto != null)
            {
                if (string.IsNullOrEmpty(dto.SerialNumber))
                {
                    log.Add(new ValidationResultClientImpl()
                    {
                        Id = (int)ValidationError.PSN,
                        ResultType = ValidationResultType.Error,
                        Description = "Serial Number missing."
                    });
                }
                if (string.IsNullOrEmpty(dto.AccountNumber))
                {
                    log.Add(new ValidationResultClientImpl()
                    {
                        Id = (int)ValidationError.SAN,
                        ResultType = ValidationResultType.Error,
                        Description = "Account Number missing."
                    });
                    return;
                }
                return;
            }
            else
            {
                log.Add(new ValidationResultClientImpl()
                {
                    Id = (int)ValidationError.NullDto,
                    ResultType = ValidationResultType.Error,
                    Description = "System failure. DTO is null."
                });
            }
        }

        /// <summary>
        /// Only null is checked here; the dto's fields are not inspected.
        /// </summary>
        public static void Dto(RegisterCompanyDto dto, IValidationCollection log)
        {
            if (dto == null)
            {
                log.Add(new ValidationResultClientImpl()
                {
                    Id = (int)ValidationError.NullDto,
                    ResultType = ValidationResultType.Error,
                    Description = "System failure. DTO is null."
                });
                return;
            }
        }

        /// <summary>
        /// Only null is checked here; the dto's fields are not inspected.
        /// </summary>
        public static void Dto(OnlineDocumentsSummaryDTO dto, IValidationCollection log)
        {
            if (dto == null)
            {
                log.Add(new ValidationResultClientImpl()
                {
                    Id = (int)ValidationError.NullDto,
                    ResultType = ValidationResultType.Error,
                    Description = "System failure. DTO is null."
                });
                return;
            }
        }

        /// <summary>
        /// Only null is checked here; the dto's fields are not inspected.
        /// </summary>
        public static void Dto(GetStatusDto dto, IValidationCollection log)
        {
            if (dto == null)
            {
                log.Add(new ValidationResultClientImpl()
                {
                    Id = (int)ValidationError.NullDto,
                    ResultType = ValidationResultType.Error,
                    Description = "System failure. DTO is null."
                });
                return;
            }
        }

        public static void Dto(UploadDTO dto, IValidationCollection log)
        {
            // Returning here is required, because the field checks below would otherwise
            // dereference a null dto.
            if (dto == null)
            {
                log.Add(new ValidationResultClientImpl()
                {
                    Id = (int)ValidationError.NullDto,
                    ResultType = ValidationResultType.Error,
                    Description = "System failure. DTO is null."
                });
                return;
            }

            if (string.IsNullOrEmpty(dto.PayrollSerialNumber))
            {
                log.Add(new ValidationResultClientImpl()
                {
                    Id = (int)ValidationError.PSN,
                    ResultType = ValidationResultType.Error,
                    Description = "Payroll Serial Number missing."
                });
            }

            // This check runs even when the serial number check above has already failed, so both
            // problems are reported in a single pass.
            if (string.IsNullOrEmpty(dto.SageAccountNumber))
            {
                log.Add(new ValidationResultClientImpl()
                {
                    Id = (int)ValidationError.SAN,
                    ResultType = ValidationResultType.Error,
                    Description = "Account Number missing."
                });
            }
        }

        /// <summary>
        /// When a file name is given it prefixes the message, for example "a.pdf" gives "a.pdf - No
        /// Internet connection."; without a file name the message is "No Internet connection".
        /// </summary>
        internal static void Connection(IValidationCollection log, string fileName = null)
        {
            // A new ConnectionManager is created on every call, so no state is kept between
            // checks.
            var _connectionManager = new Common.Services.ConnectionManager();

            if (!_connectionManager.HasInternetConnection())
            {
                log.Add(new ValidationResultClientImpl
                {
                    Id = (int)ValidationError.ConnectionLost,
                    ResultType = ValidationResultType.Error,
                    Description = !string.IsNullOrEmpty(fileName) ? fileName + " - No Internet connection." : "No Internet connection"
                });
            }
        }
    }
}
