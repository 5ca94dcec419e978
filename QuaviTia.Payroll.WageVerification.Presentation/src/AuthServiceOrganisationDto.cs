/*
 * Holds an auth service organisation record with lower-case property names. AutoMapper maps it to
 * and from the client library's Organisation type in both directions.
 */
namespace QuaviTia.Payroll.WageVerification.Presentation
{
    using AutoMapper;

    [AutoMap(typeof(global::Sage.AuthService.Client.Library.Common.Models.Organisation), ReverseMap = true)]
    public class AuthServiceOrganisationDto
    {
        public string organisationId { get; set; }
        public string[] companies { get; set; }
        public string token { get; set; }
        public string sageCRMId { get; set; }
        public string adminEmail { get; set; }
        public string primaryCountry { get; set; }
        public string defaultLanguage { get; set; }
        public string name { get; set; }
    }
}
