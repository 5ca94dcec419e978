/*
 * Adds a BrowseTo overload that launches the URI and logs an Information entry on success, or an
 * error entry carrying the caller's error code on failure.
 */
using Common.Services.Uris;
using ExportDocuments.AppServices.Interfaces.Enums;
using SDK.API.Interfaces;
using SDK.AppServices;

namespace ExportDocuments.AppServices.URIs
{
    public static class BaseUriExtensions
    {
        public static void BrowseTo(this BaseUri uri, IValidationCollection log, ValidationError errorCode)
        {
            log.Add(uri.BrowseTo() ? new ValidationResultClientImpl() { ResultType = ValidationResultType.Information, Description = "Successfully launched browser" } : new ValidationResultClientImpl() { Description = "Unable to launch browser", Id = (int)errorCode });
        }
    }
}
