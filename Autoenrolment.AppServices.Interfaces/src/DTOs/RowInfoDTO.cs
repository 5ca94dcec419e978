/*
 * Status of one row in an import or export, keyed by name, reference, NI number or an alternative
 * id; it implements IEmployeeValidation so results can be tied to an employee.
 */
using System.Collections.Generic;
using SDK.API.Interfaces;
using SDK.API.Interfaces.Enumerations;

namespace Autoenrolment.AppServices.Interfaces.DTOs
{
    public class RowInfoDTO : IDTO, IEmployeeValidation
    {
        public IClientIdentifier UID { get; set; }

        public IClientIdentifier Parent { get; set; }

        public ICollection<IPropertyValidator> Validators { get; set; }

        /// <summary>
        /// A row has one import action but a list of export actions.
        /// </summary>
        public ImportType Action { get; set; }
        /// <summary>
        /// Error text for the row; null when no error has been set.
        /// </summary>
        public string Error { get; set; }

        public List<ExportType> ExportActions { get; set; }

        public string NiNumber { get; set; }

        public System.DateTime PeriodStartDate { get; set; }

        public string Ref { get; set; }

        public string AlternativeUniqueId { get; set; }

        public string Name { get; set; }
    }
}
