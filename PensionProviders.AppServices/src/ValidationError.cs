using PensionProviders.AppServices.Interfaces;

namespace PensionProviders.AppServices
{
    /// <summary>
    /// The ids Validate gives its entries: the ErrorCode numbers that the callers of the service
    /// look for (ResultExtensions, the export screens).
    /// </summary>
    internal enum ValidationError
    {
        MissingInvalidData = ErrorCode.InvalidData,
        NoInternetConnection = ErrorCode.InternetConnectionUnavailableException,
        CannotRegisterSolution = ErrorCode.CannotRegisterForManagementConsole,
        NoProvidersAvailable = ErrorCode.NoProvidersFound,
        NotAuthorisedRegister = ErrorCode.Unauthorised,
        ServiceUnAvailable = ErrorCode.ServiceUnavailable,
        DatasetNotFound = ErrorCode.DatasetNotFound,
        NoProviderAccount = ErrorCode.NoProviderAccount
    }
}
