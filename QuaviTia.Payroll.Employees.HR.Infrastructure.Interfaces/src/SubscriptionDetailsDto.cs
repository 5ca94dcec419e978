namespace QuaviTia.Payroll.Employees.HR.Infrastructure.Interfaces
{
    /// <summary>
    /// Represents the details of a subscription
    /// </summary>
    public class SubscriptionDetailsDto
    {
        /// <summary>
        /// Serial of the subscription
        /// </summary>
        public string Serial { get; set; }
        /// <summary>
        /// AccountNumber of the subscription
        /// </summary>
        public string AccountNumber { get; set; }
    }
}
