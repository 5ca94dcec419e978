#region

using System.Diagnostics.CodeAnalysis;
using QuaviTia.Payroll.Management.API.Interfaces;

#endregion

namespace QuaviTia.Payroll.Management.API;

/// <summary>
///     Parameters used to construct the management API
/// </summary>
[ExcludeFromCodeCoverage]
public class ManagementApiParameters : IManagementApiParameters
{
    /// <summary>
    ///     Parameters used to construct the management API
    /// </summary>
    public ManagementApiParameters(string accountNumber, string serialNumber, string activationKey,
        string applicationDataPath, string secureMdwPath)
    {
        // Values are stored exactly as given, with no checks for null or empty.
        // PayrollManagementApi reads the account number, serial number, activation key and data
        // path from here.
        AccountNumber = accountNumber;
        SerialNumber = serialNumber;
        ActivationKey = activationKey;
        ApplicationDataPath = applicationDataPath;
        SecureMdwPath = secureMdwPath;
    }

    /// <inheritdoc />
    public string AccountNumber { get; }

    /// <inheritdoc />
    public string SerialNumber { get; }

    /// <inheritdoc />
    public string ActivationKey { get; }

    /// <inheritdoc />
    public string ApplicationDataPath { get; }

    /// <inheritdoc />
    public string SecureMdwPath { get; }
}
