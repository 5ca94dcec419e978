using QuaviTiaI.Licensing;

namespace QuaviTia.Services.Licencing.Interfaces
{
    /// <summary>
    /// Asks the licensing SDK for the payroll entitlement of an account and serial number.
    /// </summary>
    public interface ILicencingSDKHandler
    {
        /// <summary>
        /// The entitlement the licence service holds; null when it could not be read.
        /// </summary>
        IPayrollEntitlement GetPayrollEntitlement(string accountNumber, string serialNumber);

        /// <summary>
        /// Who bought the licence; None when the licence service finds none.
        /// </summary>
        QuaviTiaI.Licensing.CustomerType GetCustomerType(string accountNumber, string serialNumber);
    }
}
