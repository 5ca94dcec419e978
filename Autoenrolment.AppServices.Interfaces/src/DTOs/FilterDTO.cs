/*
 * Describes a filter by its text and holds the count of records it affected, along with the
 * identifiers and validators that IDTO requires.
 */
using System.Collections.Generic;
using IDTO = SDK.API.Interfaces.IDTO;
using IPropertyValidator = SDK.API.Interfaces.IPropertyValidator;

namespace Autoenrolment.AppServices.Interfaces.DTOs
{
    public class FilterDTO : IDTO
    {
        public SDK.API.Interfaces.IClientIdentifier UID { get; set; }

        public SDK.API.Interfaces.IClientIdentifier Parent { get; set; }

        public ICollection<IPropertyValidator> Validators { get; set; }

        public string Description { get; set; }

        /// <summary>
        /// Defaults to 0 until a caller sets it.
        /// </summary>
        public int RecordsAffected { get; set; }
    }
}
