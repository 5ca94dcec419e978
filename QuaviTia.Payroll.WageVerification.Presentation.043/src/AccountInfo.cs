/*
 * Holds an account number, serial number and activation key as settable strings, the concrete type
 * behind IAccountInfo.
 */
using QuaviTia.Payroll.Common;

namespace QuaviTia.Payroll.WageVerification.Presentation
{
    internal class AccountInfo : IAccountInfo
    {
        #region IAccountInfo Implementation

        public string AccountNumber { get; set; }

        public string SerialNumber { get; set; }

        public string ActivationKey { get; set; }

        #endregion
    }
}
