/*
 * Four document filter choices; All is the zero default.
 */
namespace ED.UI.Helpers
{
    public enum OnlineDocumentsFilterTypes
    {
        All = 0,
        ReadyToUpload = 1,
        TooBig = 2,
        InvalidFileType = 3,
    }
}
