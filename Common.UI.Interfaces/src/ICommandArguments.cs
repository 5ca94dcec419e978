/*
 * Input that a launcher command factory gets through MakeCommand: the command name, customer,
 * product and module identity, credentials, company data path, selected employees, owner window
 * handle and extra command parameters.
 */
using System;
using System.Collections.Generic;

namespace Common.UI.Interfaces
{
    public interface ICommandArguments
    {
        string CommandName { get; set; }
        string CustomerIdentifier { get; set; }
        string CustomerPostcode { get; set; }
        string ProductSerialNumber { get; set; }
        string ProductProductIdentifier { get; set; }
        string ProductVersionNumber { get; set; }
        string ModuleSerialNumber { get; set; }
        string ModuleProductIdentifier { get; set; }
        string ModuleVersionNumber { get; set; }
        string Username { get; set; }
        string Password { get; set; }
        string CompanyDataPath { get; set; }
        /// <summary>
        /// There is no setter, so through this interface callers add to the existing list rather
        /// than replace it.
        /// </summary>
        List<int> SelectedEmployees { get; }
        IntPtr OwnerHandle { get; set; }
        object[] CommandParameters { get; set; }
    }
}
