using System;
using System.Collections.Generic;

namespace QuaviTia.Payroll.Employees.HR.Infrastructure.Interfaces.DTOs.Org
{
    /// <summary>
    /// Represents the collection of data retrieved in relation to a single businees
    /// </summary>
    public class BusinessInfoResultDto
    {        
        /// <summary>
        /// The Business details
        /// </summary>
        public BusinessDto Business { get; set; }
        /// <summary>
        /// Business Owner details
        /// </summary>
        public OwnerDto Owner { get; set; }
        /// <summary>
        /// The collection of Business-specific product instances
        /// </summary>
        public ICollection<ProductInstanceDto> ProductInstances { get; set; }
        /// <summary>
        /// The 'actual' account id for the business
        /// </summary>
        public Guid? AccountId { get; set; }
    }
}
