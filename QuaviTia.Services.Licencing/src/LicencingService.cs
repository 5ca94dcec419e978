/*
 * Answers licence questions for an account and serial number by reading the payroll entitlement
 * from the SDK handler on every call, with no caching. All entitlement-based queries go through
 * GetEntitlement. When the handler returns no entitlement, counts become 0, the payroll type
 * becomes eUnknownProgram and the expiry becomes null. The software id and annual access both
 * depend on the payroll type, so a missing entitlement also yields the unknown software id and no
 * annual access. The customer type skips the entitlement and is converted from the handler's own
 * answer.
 */
using System;
using System.Threading.Tasks;
using QuaviTia.Services.Licencing.Interfaces;
using QuaviTiaI.Licensing;
using CustomerType = QuaviTia.Payroll.Common.CustomerType;

namespace QuaviTia.Services.Licencing
{
    /// <summary>
    /// Answers licence questions from the payroll entitlement that the licensing SDK reads.
    /// </summary>
    public class LicencingService : ILicencingService
    {
        /// <summary>
        /// Every public query asks this handler again, so two calls in a row may see different
        /// answers if the licence changes between them.
        /// </summary>
        private readonly ILicencingSDKHandler _sdkHandler;

        public LicencingService(ILicencingSDKHandler sdkHandler)
        {
            _sdkHandler = sdkHandler;
        }

        /// <summary>
        /// Both enumerations number None, Accountant and DIY alike.
        /// </summary>
        public CustomerType GetCustomerType(string accountNumber, string serialNumber)
        {
            // The cast through int keeps the number, not the name, so a value with no matching
            // CustomerType member is still returned unchanged.
            return (CustomerType)(int)_sdkHandler.GetCustomerType(accountNumber, serialNumber);
        }

        public int GetLicencedCompanyCount(string accountNumber, string serialNumber)
        {
            // A missing entitlement counts as zero companies rather than an error.
            return GetEntitlement(accountNumber, serialNumber)?.CompanyCount ?? 0;
        }

        public int GetLicencedUserCount(string accountNumber, string serialNumber)
        {
            return GetEntitlement(accountNumber, serialNumber)?.UserCount ?? 0;
        }

        public string GetSoftwareId(string accountNumber, string serialNumber)
        {
            // GetPayrollType turns a missing entitlement into eUnknownProgram, which falls to the
            // default branch and the unknown software id.
            switch (GetPayrollType(accountNumber, serialNumber))
            {
                case PayrollType.ePayroll:
                    return ProductIdentifiers.SLS_Payroll_SoftwareID;
                case PayrollType.ePayrollPro:
                    return ProductIdentifiers.SLS_PayPro_SoftwareID;
                case PayrollType.ePayrollAccBureau:
                    return ProductIdentifiers.SLS_PayAccBur_SoftwareID;
                default:
                    return ProductIdentifiers.SLS_UnknownPayroll_SoftwareID;
            }
        }

        public DateTime? GetSoftwareExpiry(string accountNumber, string serialNumber)
        {
            var entitlement = GetEntitlement(accountNumber, serialNumber);
            // A date is returned only for a known payroll type: no entitlement and an unknown
            // program both give null.
            if (entitlement == null || entitlement.PayrollType == PayrollType.eUnknownProgram)
            {
                return null;
            }

            return entitlement.SExpiryDate;
        }

        /// <summary>
        /// Annual pay frequencies come with the professional and accountant bureau editions.
        /// </summary>
        public bool HasAnnualAccess(string accountNumber, string serialNumber)
        {
            var payrollType = GetPayrollType(accountNumber, serialNumber);
            // Every other type gives false, including eUnknownProgram from a missing entitlement.
            return payrollType == PayrollType.ePayrollPro || payrollType == PayrollType.ePayrollAccBureau;
        }

        public Task<int> EmployeeCountAsync(string accountNumber, string serialNumber)
        {
            // The synchronous SDK lookup runs on a thread-pool thread; as with the other counts,
            // no entitlement gives 0.
            return Task.Run(() => GetEntitlement(accountNumber, serialNumber)?.EmployeeCount ?? 0);
        }

        private PayrollType GetPayrollType(string accountNumber, string serialNumber)
        {
            // This fallback is what lets GetSoftwareId and HasAnnualAccess treat a missing
            // entitlement as an unknown program.
            return GetEntitlement(accountNumber, serialNumber)?.PayrollType ?? PayrollType.eUnknownProgram;
        }

        /// <summary>
        /// Each public method calls this once, so each answer rests on a single read of the
        /// entitlement.
        /// </summary>
        private IPayrollEntitlement GetEntitlement(string accountNumber, string serialNumber)
        {
            return _sdkHandler.GetPayrollEntitlement(accountNumber, serialNumber);
        }
    }
}
