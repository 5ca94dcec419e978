namespace Common.Services
{
    using System.ComponentModel;

    /// <summary>
    /// The content type of a request body; the description is the header value.
    /// </summary>
    public enum MimeType
    {
        [Description("application/json")]
        Json,
        [Description("application/zip")]
        Zip,
        [Description("text/plain")]
        FixedLenth
    }
}
