/*
 * Declares calls to the organisation service that read and update a company's details and address,
 * and that list, create and delete its HR users.
 */
using System.Threading.Tasks;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.Employees.HR.Domain;
using QuaviTia.Payroll.Employees.HR.Infrastructure.Interfaces.DTOs.Org;
using System;
using System.Collections.Generic;

namespace QuaviTia.Payroll.Employees.HR.Infrastructure.Interfaces {
    public interface IOrgClientApi {
        Task<IResult<BusinessInfoResultDto>> GetCompanyDetailsAsync(Guid companyId, string token);
        /// <summary>
        /// The two update calls take no token, unlike the read and HR user calls.
        /// </summary>
        Task<IResult> UpdateCompanyDetailsAsync(BusinessDetailsDto businessDetails, Guid businessId);
        Task<IResult> UpdateCompanyAddressAsync(BusinessAddressDto addressDetails, Guid businessId,
            Guid businessAddressId);

        Task<IResult<ICollection<HRUser>>> GetHRUsersAsync(Guid businessId, Guid accountId, string token);
        /// <summary>
        /// The new user is tied to one product instance and to the id of the user creating it, and
        /// success carries back a string.
        /// </summary>
        Task<IResult<string>> CreateHRUserAsync(Guid businessId, Guid productInstanceId, Guid createdByUserId, string emailAddress, string token);
        Task<IResult> DeleteHRUserAsync(Guid businessId, Guid accountId, HRUser hrUser, string token);
    }
}
