/*
 * Carries a company's wage verification data as a string for Upload.
 */
namespace QuaviTia.Services.WebServices.Interfaces.Dto
{
    public class EssWageVerificationUploadRequest
    {
        public string CompanyId { get; set; }
        public string Token { get; set; }
        public string Data { get; set; }
    }
}
