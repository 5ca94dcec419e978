/*
 * Holds the account and data path given at construction. LicenceInfo starts null and is assigned
 * later by the licence info pre-processor. One instance is registered in the container and shared
 * by every request.
 */
#region

using System.Diagnostics.CodeAnalysis;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.Management.API.Interfaces;

#endregion

namespace QuaviTia.Payroll.Management.API;

[ExcludeFromCodeCoverage]
public class ManagementSessionSettings : IManagementSessionSettings
{
    public ManagementSessionSettings(IAccountInfo accountInfo, string applicationDataPath)
    {
        AccountInfo = accountInfo;
        ApplicationDataPath = applicationDataPath;
    }

    /// <inheritdoc />
    public IAccountInfo AccountInfo { get; }

    /// <inheritdoc />
    public string ApplicationDataPath { get; }

    /// <inheritdoc />
    public ILicenceInfo LicenceInfo { get; set; }
}
