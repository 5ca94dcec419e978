/*
 * Wraps a collection of TimesheetsEmployeeDTO items; GetTimesheetEmployees returns the similarly
 * shaped TimesheetsEmployeeCollections from the parent namespace, not this class.
 */
namespace ImportTimesheets.AppServices.Interfaces.DTOs
{
    using System.Collections.Generic;
    using SDK.API.Interfaces;

    /// <summary>
    /// Contains multiple employees
    /// </summary>
    public class TimesheetsEmployeeCollection : IDTO
    {
        public IClientIdentifier UID { get; set; }

        /// <inheritdoc/>
        public IClientIdentifier Parent { get; set; }

        /// <inheritdoc/>
        public ICollection<IPropertyValidator> Validators { get; set; }

        public ICollection<TimesheetsEmployeeDTO> Employees { get; set; }
    }
}
