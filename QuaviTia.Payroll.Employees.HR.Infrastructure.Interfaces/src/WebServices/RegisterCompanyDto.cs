using QuaviTia.Payroll.Employees.HR.Infrastructure.Interfaces.DTOs.ConnectedBridge;

namespace QuaviTia.Payroll.Employees.HR.Infrastructure.WebServices.Interfaces
{
    /// <summary>
    /// A payroll company to register with the online HR services: the company's own details and
    /// the account provisioning request built from them.
    /// </summary>
    public class RegisterCompanyDto
    {
        public bool SuppressEmails { get; set; }
        public string Email { get; set; }
        public string Name { get; set; }
        public string AddressLine1 { get; set; }
        public string AddressLine2 { get; set; }
        public string AddressLine3 { get; set; }
        public string AddressLine4 { get; set; }
        public string AddressLine5 { get; set; }
        public string Telephone { get; set; }
        public string Postcode { get; set; }
        public string Country { get; set; }
        public string AccountNumber { get; set; }
        public string SubscriptionNumber { get; set; }
        public string CompanyId { get; set; }
        public string Paye { get; set; }
        public ProvisionAccountDto ProvisionAccount { get; set; }
    }
}
