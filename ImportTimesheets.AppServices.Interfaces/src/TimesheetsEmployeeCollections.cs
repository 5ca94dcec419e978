/*
 * Return payload of IEmployeeOperations.GetTimesheetEmployees: a collection of
 * TimesheetsEmployeeDTO items, shaped like TimesheetsEmployeeCollection in the DTOs namespace but
 * a separate type.
 */
namespace ImportTimesheets.AppServices.Interfaces
{
    using ImportTimesheets.AppServices.Interfaces.DTOs;
    using SDK.API.Interfaces;

    public class TimesheetsEmployeeCollections : IDTO
    {
        public IClientIdentifier UID { get; set; }

        public IClientIdentifier Parent { get; set; }

        /// <inheritdoc/>
        public System.Collections.Generic.ICollection<IPropertyValidator> Validators { get; set; }

        public System.Collections.Generic.ICollection<TimesheetsEmployeeDTO> Employees { get; set; }
    }
}
