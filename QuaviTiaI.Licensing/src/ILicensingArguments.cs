/*
 * Settable account, serial, company, login, data-path and parent-window inputs for licensing,
 * which LicensingArguments implements and PayrollEntitlementAdapter accepts.
 */
using System;

namespace QuaviTiaI.Licensing
{
    public interface ILicensingArguments
    {
        string AccountNumber { get; set; }
        string SerialNumber { get; set; }
        string CompanyId { get; set; }
        string Username { get; set; }
        string Password { get; set; }
        string CompanyDataPath { get; set; }
        IntPtr ParentWindow { get; set; }
    }
}
