using System.ComponentModel.DataAnnotations;

namespace QuaviTia.Payroll.Employees.HR.Infrastructure.Interfaces.DTOs.ConnectedBridge
{
    /// <summary>
    /// Product Subscription contract
    /// </summary>
    public class ProductSubscriptionDto
    {
        /// <summary>
        /// Managing account id
        /// </summary>
        [Required]
        public string ManagingAccountId { get; set; }
        /// <summary>
        /// Subscription id
        /// </summary>
        [Required]
        public virtual string SubscriptionId { get; set; }
        /// <summary>
        /// Origin
        /// </summary>
        public string Origin { get; set; }
        /// <summary>
        /// BackOffice Id
        /// </summary>
        public string BackOfficeId { get; set; }
        /// <summary>
        /// BackOffice Source
        /// </summary>
        [Required]
        public string BackOfficeSource { get; set; }
    }
}
