using System.ComponentModel.DataAnnotations;

namespace QuaviTia.Payroll.Employees.HR.Infrastructure.Interfaces.DTOs.ConnectedBridge
{
    /// <summary>
    /// Licence block of the provisioning request. Every property carries Required, so validation
    /// fails when any one is missing.
    /// </summary>
    public class LicenseDto
    {
        /// <summary>
        /// Fixed value of 'Sage50UKPayroll'
        /// </summary>
        [Required]
        public string Application { get; set; }
        /// <summary>
        /// Fixed value of '1'
        /// </summary>
        [Required]
        public string Version { get; set; }
        /// <summary>
        /// Fixed value of 'Serial'
        /// </summary>
        [Required]
        public string Provider { get; set; }
        /// <summary>
        /// Company serial number
        /// </summary>
        [Required]
        public string LicenceData { get; set; }
    }
}
