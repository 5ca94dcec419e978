namespace QuaviTia.Payroll.Management.API.Interfaces;

/// <summary>
///     Parameters used to construct the management API
/// </summary>
public interface IManagementApiParameters
{
    /// <summary>
    /// Account number, serial number and activation key become the session's AccountInfo.
    /// </summary>
    string AccountNumber { get; }

    string SerialNumber { get; }

    string ActivationKey { get; }

    string ApplicationDataPath { get; }

    string SecureMdwPath { get; }
}
