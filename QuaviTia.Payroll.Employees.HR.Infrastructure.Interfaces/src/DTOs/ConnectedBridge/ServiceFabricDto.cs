using System;
using System.ComponentModel.DataAnnotations;

namespace QuaviTia.Payroll.Employees.HR.Infrastructure.Interfaces.DTOs.ConnectedBridge
{
    /// <summary>
    /// Service Fabric specific parameter passed to Connected Bridge.
    /// </summary>
    public class ServiceFabricDto
    {
        /// <summary>
        /// Fixed value of 'Sage50UKPayroll'
        /// </summary>
        public string Application { get; set; }
        /// <summary>
        /// Fixed value of '1'
        /// </summary>
        public string Version { get; set; }
        /// <summary>
        /// Fixed value of 'Serial'
        /// </summary>
        public string Provider { get; set; }

        /// <summary>
        /// Company serial number
        /// </summary>
        public string LicenseData { get; set; }

        /// <summary>
        /// Organisation unit id of the logged in user
        /// </summary>
        public Guid? AuthOrganizationId { get; set; }

        /// <summary>
        /// Company id of the logged in user
        /// </summary>
        public Guid? AuthCompanyId { get; set; } 

        /// <summary>
        /// Country code of the logged in user
        /// </summary>
        public string AuthCountryCode { get; set; } 
    }
}
