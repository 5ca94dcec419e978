/*
 * Turns an upload failure message into an UploadError that holds the upload type plus a main text,
 * a help redirect id and a detail text, mostly read through ResourceHelper. The message is cleaned
 * first and then matched exactly, case included, against a fixed set of texts such as HTTP status
 * names. Most resource keys put the upload type into a template, so each upload type needs its own
 * set of keys. Any text not matched goes to the default branch, which shows that text as the
 * detail.
 */
using QuaviTia.Payroll.UI.Common;

namespace QuaviTia.Payroll.UI.ExportDocuments.ViewModels.Upload
{
    public static class UploadErrors
    {
        public static UploadError GetUploadError(UploadType uploadType, string errorMessage)
        {
            // Removes every bullet character and the whitespace around the text, so "• Forbidden "
            // matches the "Forbidden" case; a null message becomes empty and ends in the default
            // branch.
            errorMessage = errorMessage?.Replace("•", string.Empty)
                                       .Trim() ?? string.Empty;

            switch (errorMessage)
            {
                // This is the only branch that leaves both the main text and the detail null,
                // keeping just a help redirect id.
                case "Company Email is not valid":
                    return new UploadError(uploadType,
                                           null,
                                           ResourceHelper.GetString("Help.OnlineDocs.CompanyError.RedirectId"),
                                           null);

                case "Unauthorized":
                case "Forbidden":
                    // The main text here is the literal word, not a resource lookup.
                    return new UploadError(uploadType,
                                           "Forbidden",
                                           ResourceHelper.GetString("Help.OnlineDocs.Forbidden.RedirectId"),
                                           ResourceHelper.GetString($"HR.Upload{uploadType}.Unsuccessful.Unauthorised"));

                case "ServiceUnavailable":
                case "GatewayTimeout":
                    return new UploadError(uploadType,
                                           ResourceHelper.GetString($"HR.Upload{uploadType}.Unsuccessful.MainText"),
                                           ResourceHelper.GetString($"Help.HR.Upload{uploadType}.RedirectId"),
                                           ResourceHelper.GetString($"HR.Upload{uploadType}.Unsuccessful.ServiceUnavailable"));

                case "RequestTimeout":
                case "InternalServerError":
                    return new UploadError(uploadType,
                                           ResourceHelper.GetString($"HR.Upload{uploadType}.Unsuccessful.MainText"),
                                           ResourceHelper.GetString($"Help.HR.Upload{uploadType}.RedirectId"),
                                           ResourceHelper.GetString($"HR.Upload{uploadType}.Unsuccessful.InternalServerError"));

                case "BadRequest":
                    return new UploadError(uploadType,
                                           ResourceHelper.GetString($"HR.Upload{uploadType}.Unsuccessful.MainText"),
                                           ResourceHelper.GetString($"Help.HR.Upload{uploadType}.RedirectId"),
                                           ResourceHelper.GetString($"HR.Upload{uploadType}.Unsuccessful.BadRequest"));

                // The help and detail keys are fixed to the online P60 entries whatever the upload
                // type, while the main text still follows uploadType.
                case "UnclosedTaxYear":
                    return new UploadError(uploadType,
                                           ResourceHelper.GetString($"HR.Upload{uploadType}.Unsuccessful.MainText"),
                                           ResourceHelper.GetString("Help.HR.UploadOnlineP60s.RedirectId"),
                                           ResourceHelper.GetString("HR.UploadOnlineP60s.Unsuccessful.UnclosedTaxYear"));

                default:
                    return new UploadError(uploadType,
                                           ResourceHelper.GetString($"HR.Upload{uploadType}.Unsuccessful.MainText"),
                                           ResourceHelper.GetString($"Help.{uploadType}.ErrorDetails"),
                                           string.IsNullOrWhiteSpace(errorMessage)
                                               ? ResourceHelper.GetString($"HR.Upload{uploadType}.Unsuccessful.SubText")
                                               : errorMessage);
            }
        }
    }
}
