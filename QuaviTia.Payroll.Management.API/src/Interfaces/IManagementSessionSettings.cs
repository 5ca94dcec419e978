/*
 * Per-session account details, where LicenceInfo alone is settable so a pre-processor can fill it
 * later.
 */
#region

using QuaviTia.Payroll.Common;

#endregion

namespace QuaviTia.Payroll.Management.API.Interfaces;

public interface IManagementSessionSettings
{
    IAccountInfo AccountInfo { get; }

    ILicenceInfo LicenceInfo { get; set; }

    string ApplicationDataPath { get; }
}
