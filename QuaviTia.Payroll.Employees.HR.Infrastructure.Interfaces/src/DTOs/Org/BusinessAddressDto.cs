using System;

namespace QuaviTia.Payroll.Employees.HR.Infrastructure.Interfaces.DTOs.Org
{
    /// <summary>
    /// An address of a business in the organisation service; Type "main" is the registered one.
    /// </summary>
    public class BusinessAddressDto
    {
        public Guid Id { get; set; }
        public string Type { get; set; }
        public string Line1 { get; set; }
        public string Line2 { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        public string County { get; set; }
        public string PostCode { get; set; }
        public string Country { get; set; }
    }
}
