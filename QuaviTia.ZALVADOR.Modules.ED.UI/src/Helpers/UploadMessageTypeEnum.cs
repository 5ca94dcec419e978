/*
 * Four kinds of upload message; Successful is the zero default.
 */
namespace ED.UI.Helpers
{
    public enum UploadMessageTypeEnum
    {
        Successful = 0,
        Error = 1,
        Warning = 2,
        Information = 3,
        
    }
}
