/*
 * Plain holder of STS organisation, company and signing-key strings, with no AutoMap attribute.
 */
namespace QuaviTia.Payroll.Shared.Presentation
{
    public class WatermarkCompanyDto
    {
        public string STSOrganisationId { get; set; }
        public string STSCompanyId { get; set; }
        public string STSSigningKey { get; set; }
    }
}
