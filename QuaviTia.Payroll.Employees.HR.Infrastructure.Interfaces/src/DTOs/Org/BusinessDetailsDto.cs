namespace QuaviTia.Payroll.Employees.HR.Infrastructure.Interfaces.DTOs.Org
{
    /// <summary>
    /// The business details sent to the organisation service when the payroll company changes.
    /// </summary>
    public class BusinessDetailsDto
    {
        public string Name { get; set; }
        public string DisplayName { get; set; }
        public string Email { get; set; }
        public string Telephone { get; set; }
        public string TaxNumber { get; set; }
        public string RegisteredLocation { get; set; }
        public string RegisteredCountry { get; set; }
        public string CountryCode { get; set; }
    }
}
