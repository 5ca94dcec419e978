using System.ComponentModel.DataAnnotations;

namespace QuaviTia.Payroll.Employees.HR.Infrastructure.Interfaces.DTOs.ConnectedBridge
{
    /// <summary>
    /// Account info
    /// </summary>
    public class AccountInfoDto
    {
        /// <summary>
        /// Account Provisioning ID as exported from the Common SC ERM Product Registration Tool
        /// </summary>
        [Required]
        public string ExternalId { get; set; }
        /// <summary>
        /// Fixed value of 'Sage50UKPayroll'
        /// </summary>
        public string ExternalSource { get; set; }
    }
}
