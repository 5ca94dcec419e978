/*
 * Carries the company to RegisterCompanyAsync, which treats an already registered company as
 * registered. Beyond the details that CompanyServiceDetailsDto also holds, it adds Information,
 * AccountNumber, SubscriptionNumber and the SuppressEmails flag.
 */
namespace QuaviTia.Payroll.ExportDocuments.Infrastructure.WebServices.Interfaces
{
    /// <summary>
    /// The company as it is registered with the online service.
    /// </summary>
    public class RegisterCompanyDto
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

        public string Information { get; set; }

        public string AccountNumber { get; set; }

        public string SubscriptionNumber { get; set; }

        public string Paye { get; set; }

        /// <summary>
        /// A plain bool, so it is false unless the caller sets it.
        /// </summary>
        public bool SuppressEmails { get; set; }
    }
}
