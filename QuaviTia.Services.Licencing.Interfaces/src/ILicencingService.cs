using System;
using System.Threading.Tasks;
using QuaviTia.Payroll.Common;

namespace QuaviTia.Services.Licencing.Interfaces
{
    /// <summary>
    /// What the payroll licence of an account and serial number allows. Where the licence service
    /// finds no licence, the answers are those of no licence: no customer type, no companies,
    /// users or employees, no software and no annual access.
    /// </summary>
    public interface ILicencingService
    {
        CustomerType GetCustomerType(string accountNumber, string serialNumber);

        int GetLicencedCompanyCount(string accountNumber, string serialNumber);

        int GetLicencedUserCount(string accountNumber, string serialNumber);

        /// <summary>
        /// The licence service's identifier of the payroll product licensed.
        /// </summary>
        string GetSoftwareId(string accountNumber, string serialNumber);

        /// <summary>
        /// The date the payroll licence runs to; null when there is no licence.
        /// </summary>
        DateTime? GetSoftwareExpiry(string accountNumber, string serialNumber);

        /// <summary>
        /// Whether the licence allows annual pay frequencies.
        /// </summary>
        bool HasAnnualAccess(string accountNumber, string serialNumber);

        Task<int> EmployeeCountAsync(string accountNumber, string serialNumber);
    }
}
