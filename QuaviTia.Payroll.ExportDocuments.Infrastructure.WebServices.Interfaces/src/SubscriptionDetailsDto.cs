namespace QuaviTia.Payroll.ExportDocuments.Infrastructure.WebServices.Interfaces
{
    /// <summary>
    /// The payroll subscription the online service holds for a company.
    /// </summary>
    public class SubscriptionDetailsDto
    {
        public string Serial { get; set; }

        public string AccountNumber { get; set; }
    }
}
