/*
 * The kinds of upload message: success, error, warning or information.
 */
namespace ImportTimesheets.UI.Helpers
{
    public enum UploadMessageTypeEnum
    {
        Successful,
        Error,
        Warning,
        Information
    }
}
