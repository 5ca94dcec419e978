using QuaviTia.Services.Licencing.Interfaces;
using QuaviTiaI.Licensing;
using QuaviTiaI.Licensing.Model;

namespace QuaviTia.Services.Licencing
{
    /// <summary>
    /// Reads the payroll entitlement through the licensing SDK, which asks the subscription
    /// licence service for the account's licence on each call.
    /// </summary>
    public class LicencingSdkHandler : ILicencingSDKHandler
    {
        public IPayrollEntitlement GetPayrollEntitlement(string accountNumber, string serialNumber)
        {
            return new PayrollEntitlementManager(CreateArguments(accountNumber, serialNumber)).GetPayrollEntitlement();
        }

        public CustomerType GetCustomerType(string accountNumber, string serialNumber)
        {
            return new PayrollEntitlementAdapter(CreateArguments(accountNumber, serialNumber)).GetCustomerType();
        }

        private static ILicensingArguments CreateArguments(string accountNumber, string serialNumber)
        {
            return new LicensingArguments
            {
                AccountNumber = accountNumber,
                SerialNumber = serialNumber
            };
        }
    }
}
