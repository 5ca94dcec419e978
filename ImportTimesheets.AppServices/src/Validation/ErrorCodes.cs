using ImportTimesheets.AppServices.Interfaces.Enums;

namespace ImportTimesheets.AppServices.Validation
{
    /// <summary>
    /// The ids the checks give their errors: the timesheet service's validation errors under the
    /// names the checks use.
    /// </summary>
    internal enum ErrorCodes
    {
        LibraryFailure = ValidationError.InvalidDto,
        SerialNumberInvalid = ValidationError.InvalidSerialNo,
        CompanyAccountNumberInvalid = ValidationError.InvalidAccountNo,
        NoInternetConnection = ValidationError.NoInternet
    }
}
