using System.Collections.Generic;
using QuaviTia.Payroll.Employees.HR.Infrastructure.Interfaces.DTOs.Erm;

namespace QuaviTia.Payroll.Employees.HR.Infrastructure.Interfaces.DTOs.ConnectedBridge
{
    /// <summary>
    /// Account Registration contract
    /// </summary>
    public class ProvisionAccountDto
    {
        /// <summary>
        /// Service Fabric specific parameters for licensing
        /// </summary>
        public ServiceFabricDto ServiceFabric { get; set; } = new ServiceFabricDto();
        /// <summary>
        /// Account specific information
        /// </summary>
        public AccountInfoDto AccountInfo { get; set; } = new AccountInfoDto();
        /// <summary>
        /// Licensing information
        /// </summary>
        public LicenseDto License { get; set; } = new LicenseDto();
        /// <summary>
        /// User specific information
        /// </summary>
        public UserInfoDto UserInfo { get; set; } = new UserInfoDto();
        /// <summary>
        /// Product subscription information
        /// </summary>
        public ProductSubscriptionDto ProductSubscription { get; set; } = new ProductSubscriptionDto();
        /// <summary>
        /// Product licensing information
        /// </summary>
        public List<ProductLicenseInfoDto> ProductLicenseInfo { get; set; } = new List<ProductLicenseInfoDto>();
        /// <summary>
        /// Business unit specific information
        /// </summary>
        public BusinessInfoDto BusinessInfo { get; set; } = new BusinessInfoDto();
    }
}
