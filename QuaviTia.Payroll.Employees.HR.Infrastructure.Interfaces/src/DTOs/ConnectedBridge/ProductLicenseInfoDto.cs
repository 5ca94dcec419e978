using System;
using System.ComponentModel.DataAnnotations;

namespace QuaviTia.Payroll.Employees.HR.Infrastructure.Interfaces.DTOs.ConnectedBridge
{
    /// <summary>
    /// Data Transfer Object for detailing the product license information
    /// </summary>
    public class ProductLicenseInfoDto
    {
        /// <summary>
        /// Fixed value of 'Sage50UKPayroll'
        /// </summary>
        [Required]
        public virtual string Product { get; set; }

        /// <summary>
        /// Fixed value of 'Subscription'
        /// </summary>
        [Required]
        public virtual string ProductLicenseType { get; set; }

        /// <summary>
        /// Expiry date of the license
        /// </summary>
        [Required]
        public DateTime Expires { get; set; }
    }
}
