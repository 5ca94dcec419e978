/*
 * Company model with an id, name, nested Address, VAT number, industry code and external id, each
 * mapped by its property name.
 */
namespace Sage.AuthService.Client.Library.Common.Models
{
    public class Company : IModel
    {
        public string companyId { get; set; }
        public string name { get; set; }
        public Address address { get; set; }
        public string vatNumber { get; set; }
        public string standardIndustrialCode { get; set; }
        public string externalId { get; set; }
    }
}
