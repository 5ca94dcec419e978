/*
 * Plain settable IAccountInfo carrying account number, serial number and activation key, each
 * possibly null.
 */
using QuaviTia.Payroll.Common;

#nullable enable

namespace QuaviTia.Payroll.Domain.Core.Model
{
    public class AccountInfo : IAccountInfo
    {
        public string? AccountNumber { get; set; }

        public string? SerialNumber { get; set; }

        public string? ActivationKey { get; set; }
    }
}
