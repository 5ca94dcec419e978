/*
 * Holds the upload, end-upload and status URLs as plain string properties.
 */
namespace Common.Services
{
    public class Upload
    {
        public string uploadUrl { get; set; }
        public string endUploadUrl { get; set; }
        public string statusUrl { get; set; }
    }
}
