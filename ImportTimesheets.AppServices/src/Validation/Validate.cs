/*
 * Static checks that record problems as error entries in a validation log instead of throwing,
 * leaving callers to inspect the log afterwards. Connection adds an error when ConnectionManager
 * reports no Internet connection. Both Dto overloads report a null DTO as a library failure.
 */
using ImportTimesheets.AppServices.Interfaces;
using ImportTimesheets.AppServices.Interfaces.DTOs;
using SDK.API.Interfaces;
using SDK.AppServices;
using Common.Services;

namespace ImportTimesheets.AppServices.Validation
{
    internal static class Validate
    {
        internal static void Connection(IValidationCollection log)
        {
            var connectionManager = new ConnectionManager();
            if(!connectionManager.HasInternetConnection())
            {
                log.Add(new ValidationResultClientImpl
                {
                    Id = (int)ErrorCodes.NoInternetConnection,
                    ResultType = ValidationResultType.Error,
                    Description = "No Internet connection."
                });
            }
        }

        /// <summary>
        /// A null DTO produces a single LibraryFailure entry; otherwise the serial number and the
        /// account number are checked independently, so if both are missing or empty the log gets
        /// two entries.
        /// </summary>
        internal static void Dto(AdminDto dto, IValidationCollection log)
        {
            if (dto == null)
            {
                log.Add(new ValidationResultClientImpl
                {
                    Id = (int)ImportTimesheets.AppServices.Validation.ErrorCodes.LibraryFailure,
                    ResultType = ValidationResultType.Error,
                    Description = "System failure. DTO is null.",
                });
            }
            else
            {
                if (string.IsNullOrEmpty(dto.SerialNumber))
                {
                    log.Add(new ValidationResultClientImpl
                    {
                        Id = (int)ErrorCodes.SerialNumberInvalid,
                        ResultType = ValidationResultType.Error,
                        Description = "Serial Number missing.",
                    });
                }

                if (string.IsNullOrEmpty(dto.AccountNumber))
                {
                    log.Add(new ValidationResultClientImpl
                    {
                        Id = (int)ErrorCodes.CompanyAccountNumberInvalid,
                        ResultType = ValidationResultType.Error,
                        Description = "Account Number missing.",
                    });
                }
            }
        }

        /// <summary>
        /// This overload checks only for null and inspects none of the DTO's fields.
        /// </summary>
        public static void Dto(RegisterCompanyDto dto, IValidationCollection log)
        {
            if (dto == null)
            {
                log.Add(new ValidationResultClientImpl
                {
                    Id = (int)ImportTimesheets.AppServices.Validation.ErrorCodes.LibraryFailure,
                    ResultType = ValidationResultType.Error,
                    Description = "System failure. DTO is null.",
                });
            }
        }
    }
}
