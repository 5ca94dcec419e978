/*
 * A named pay element with an integer reference; EmployeeTimesheetDTO lists these in PayElement
 * and holds one as SelectedPayElement.
 */
namespace ImportTimesheets.AppServices.Interfaces.DTOs
{
    using System.Collections.Generic;
    using SDK.API.Interfaces;

    public class EmployeeTimesheetPayElementDTO : IDTO
    {
        public IClientIdentifier UID { get; set; }

        /// <inheritdoc/>
        public IClientIdentifier Parent { get; set; }

        /// <inheritdoc/>
        public ICollection<IPropertyValidator> Validators { get; set; }

        public string Name { get; set; }

        /// <summary>
        /// An int, so it reads 0 until set.
        /// </summary>
        public int Reference { get; set; }
    }
}
