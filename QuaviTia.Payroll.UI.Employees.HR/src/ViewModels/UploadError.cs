/*
 * Turns a raw upload failure message into a display-ready error for the HR upload screens.
 * GetUploadError cleans the message, matches it against known failure strings (HTTP status names
 * plus a few domain messages) and fills a title, a help redirect id and an error text from
 * resources via ResourceHelper. Most resource keys are built from the upload type's name, so each
 * upload type needs its own set of entries. The returned UploadError is immutable and keeps the
 * upload type as its name string.
 */
using QuaviTia.Payroll.UI.Common;
using System;
using System.Text;

namespace QuaviTia.Payroll.UI.Employees.HR.ViewModels
{
    /// <summary>
    /// Immutable result record; Title and ErrorText may be null, as in the company email case, so
    /// consumers must tolerate nulls.
    /// </summary>
    public class UploadError
    {
        public string Title { get; }
        public string RedirectId { get; }
        public string ErrorText { get; }
        public string UploadType { get; }

        public UploadError(UploadType uploadType, string title, string redirectId, string errorText)
        {
            // Stored as the enum member's name rather than the enum value.
            UploadType = uploadType.ToString();
            Title = title;
            RedirectId = redirectId;
            ErrorText = errorText;
        }
    }

    public static class UploadErrors
    {
        public static UploadError GetUploadError(UploadType uploadType, string errorMessage)
        {
            // Removes every bullet character and trims, and turns null into an empty string. For
            // example, " • Forbidden " becomes "Forbidden" and matches below. Matching is exact
            // and case-sensitive, and an empty message falls to the default branch.
            errorMessage = errorMessage?.Replace("•", string.Empty).Trim() ?? string.Empty;

            switch (errorMessage)
            {
                // Only a redirect id is supplied; title and error text stay null.
                case "Company Email is not valid":
                    return new UploadError(
                        uploadType: uploadType,
                        title: null,
                        redirectId: ResourceHelper.GetString("Help.OnlineDocs.CompanyError.RedirectId"),
                        errorText: null);

                case "Unauthorized":
                case "Forbidden":
                    // Both authorisation failures share one message, and the title is the literal
                    // "Forbidden" rather than a resource.
                    var errorTextForbidden = ResourceHelper.GetString($"HR.Upload{uploadType.ToString()}.Unsuccessful.Unauthorised");
                    return new UploadError(
                        uploadType: uploadType,
                        title: "Forbidden",
                        redirectId: ResourceHelper.GetString($"Help.OnlineDocs.Forbidden.RedirectId"),
                        errorText: errorTextForbidden);

                case "ServiceUnavailable":
                case "GatewayTimeout":
                    // Keys embed the type name: for an upload type named X, this reads
                    // "HR.UploadX.Unsuccessful.MainText".
                    var titleServiceUnavailable = ResourceHelper.GetString($"HR.Upload{uploadType.ToString()}.Unsuccessful.MainText");
                    var errorTextServiceUnavailable = ResourceHelper.GetString($"HR.Upload{uploadType.ToString()}.Unsuccessful.ServiceUnavailable");
                    return new UploadError(
                        uploadType: uploadType,
                        title: titleServiceUnavailable,
                        redirectId: ResourceHelper.GetString($"Help.HR.Upload{uploadType.ToString()}.RedirectId"),
                        errorText: errorTextServiceUnavailable);

                // Request timeouts reuse the internal-server-error text, while gateway timeouts
                // above get the service-unavailable text.
                case "RequestTimeout":
                case "InternalServerError":
                    var titleRequestTimeOut = ResourceHelper.GetString($"HR.Upload{uploadType.ToString()}.Unsuccessful.MainText");
                    var errorTextRequestTimeout = ResourceHelper.GetString($"HR.Upload{uploadType.ToString()}.Unsuccessful.InternalServerError");
                    return new UploadError(
                        uploadType: uploadType,
                        title: titleRequestTimeOut,
                        redirectId: ResourceHelper.GetString($"Help.HR.Upload{uploadType.ToString()}.RedirectId"),
                        errorText: errorTextRequestTimeout);

                case "BadRequest":
                    var titleBadRequest = ResourceHelper.GetString($"HR.Upload{uploadType.ToString()}.Unsuccessful.MainText");
                    var errorTextBadRequest = ResourceHelper.GetString($"HR.Upload{uploadType.ToString()}.Unsuccessful.BadRequest");
                    return new UploadError(
                        uploadType: uploadType,
                        title: titleBadRequest,
                        redirectId: ResourceHelper.GetString($"Help.HR.Upload{uploadType.ToString()}.RedirectId"),
                        errorText: errorTextBadRequest);

                case "UnclosedTaxYear":
                    var title = ResourceHelper.GetString($"HR.Upload{uploadType.ToString()}.Unsuccessful.MainText");
                    // Only the title follows the upload type; the error text and redirect id use
                    // fixed keys whatever type is passed.
                    var errorTextUnclosedTaxYear = ResourceHelper.GetString("HR.UploadOnlineP60s.Unsuccessful.UnclosedTaxYear");
                    return new UploadError(
                        uploadType: uploadType,
                        title: title,
                        redirectId: ResourceHelper.GetString($"Help.HR.UploadOnlineP60s.RedirectId"),
                        errorText: errorTextUnclosedTaxYear);

                default:
                    var titleDefault = ResourceHelper.GetString($"HR.Upload{uploadType.ToString()}.Unsuccessful.MainText");
                    // An unrecognised non-empty message is shown verbatim, while an empty one is
                    // replaced by the type's SubText resource.
                    var errorTextDefault = string.IsNullOrWhiteSpace(errorMessage)
                        ? ResourceHelper.GetString($"HR.Upload{uploadType.ToString()}.Unsuccessful.SubText")
                        : errorMessage;
                    // The redirect key here has the form "Help.{type}.ErrorDetails", without the
                    // "HR.Upload" part that the other branches use.
                    return new UploadError(
                        uploadType: uploadType,
                        title: titleDefault,
                        redirectId: ResourceHelper.GetString($"Help.{uploadType.ToString()}.ErrorDetails"),
                        errorText: errorTextDefault);
            }
        }
    }
}
