using System;

namespace QuaviTia.Services.WebServices.Interfaces.Dto
{
    /// <summary>
    /// A company as registered with the employee self-service portal.
    /// </summary>
    public class EssCompanyDto
    {
        public Guid Id { get; set; }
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
        /// True to register without the portal's welcome e-mails.
        /// </summary>
        public bool SuppressEmails { get; set; }
    }
}
