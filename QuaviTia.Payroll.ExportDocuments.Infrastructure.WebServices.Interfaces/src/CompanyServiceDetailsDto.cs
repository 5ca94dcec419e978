/*
 * Carries the company's details both ways: GetCompanyDetailsAsync returns them, and
 * UpdateCompanyDetailsAsync sends them back with only a token. That update has no separate company
 * id parameter, so CompanyId here has to be set.
 */
namespace QuaviTia.Payroll.ExportDocuments.Infrastructure.WebServices.Interfaces
{
    /// <summary>
    /// The company's details as the online service holds them.
    /// </summary>
    public class CompanyServiceDetailsDto
    {
        public string CompanyId { get; set; }

        public string Name { get; set; }

        public string AddressLine1 { get; set; }

        public string AddressLine2 { get; set; }

        public string AddressLine3 { get; set; }

        public string AddressLine4 { get; set; }

        public string AddressLine5 { get; set; }

        public string Postcode { get; set; }

        public string Country { get; set; }

        public string Email { get; set; }

        public string Telephone { get; set; }

        public string Paye { get; set; }
    }
}
