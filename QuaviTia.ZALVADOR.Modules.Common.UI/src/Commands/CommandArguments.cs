/*
 * Carries the values a launcher command is built from: a command name, strings identifying a
 * customer, product and module, login strings, a data path, an owner window handle, free-form
 * parameters and a list of selected employee ids.
 */
namespace Common.UI.Commands
{
    using System;
    using System.Collections.Generic;
    using Common.UI.Interfaces;

    public class CommandArguments : ICommandArguments
    {
        List<int> _selectedEmployees;

        public string CommandName { get; set; }

        public string CustomerIdentifier { get; set; }

        public string CustomerPostcode { get; set; }

        public string ProductSerialNumber { get; set; }

        public string ProductProductIdentifier { get; set; }

        public string ProductVersionNumber { get; set; }

        public string ModuleSerialNumber { get; set; }

        public string ModuleProductIdentifier { get; set; }

        public string ModuleVersionNumber { get; set; }

        public string Username { get; set; }

        public string Password { get; set; }
        public string CompanyDataPath { get; set; }

        /// <summary>
        /// The list is created on first read and never replaced, so this getter never returns null
        /// and callers add ids to it rather than assigning a new list.
        /// </summary>
        public List<int> SelectedEmployees
        {
            get
            {
                if (_selectedEmployees == null)
                {
                    _selectedEmployees = new List<int>();
                }
                return _selectedEmployees;
            }
        }

        public IntPtr OwnerHandle { get; set; }
        public object[] CommandParameters { get; set; }
    }
}
