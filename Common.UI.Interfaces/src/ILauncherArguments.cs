/*
 * What a module gets from its launcher through Initialise and RunCommand: customer and caller
 * product identity, the target module's identity, credentials, company data path, the command to
 * run with its parameters, feature flags and the owner window handle.
 */
using System;

namespace Common.UI.Interfaces
{
    public interface ILauncherArguments
    {
        string CustomerIdentifier { get; set; }
        string CustomerPostcode { get; set; }
        string CallerProductIdentifier { get; set; }
        string CallerSerialNumber { get; set; }
        string CallerVersionNumber { get; set; }
        string ModuleProductIdentifier { get; set; }
        string ModuleSerialNumber { get; set; }
        string ModuleVersionNumber { get; set; }
        string Password { get; set; }
        string Username { get; set; }
        string CompanyDataPath { get; set; }
        string CommandName { get; set; }
        object[] CommandParameters { get; set; }
        bool PDXEnabled { get; set; }
        bool CakeHRLicensed { get; set; }
        bool StartersAvailable { get; set; }
        IntPtr OwnerHandle { get; set; }
    }
}
