/*
 * Data holder for a cost centre: a name and a short reference, plus the IDTO identifier, parent
 * and validators; TimesheetsEmployeeDTO carries one as CostCentre.
 */
namespace ImportTimesheets.AppServices.Interfaces.DTOs
{
    using System.Collections.Generic;
    using SDK.API.Interfaces;

    public class CostCentreDTO : IDTO
    {
        public IClientIdentifier UID { get; set; }

        /// <inheritdoc/>
        public IClientIdentifier Parent { get; set; }

        /// <inheritdoc/>
        public ICollection<IPropertyValidator> Validators { get; set; }

        public string Name { get; set; }

        public string ShortReference { get; set; }
    }
}
