/*
 * Holds the output of a finished ad hoc search, with the result rows grouped under string keys.
 */
using System.Collections.Generic;
using SDK.API.Interfaces;

namespace GDPR.AppServices.Interfaces.DTOs
{
    public class AdHocResponseDTO : IDTO
    {
        public IClientIdentifier UID { get; set; }
        public IClientIdentifier Parent { get; set; }
        public ICollection<IPropertyValidator> Validators { get; set; }
        /// <summary>
        /// Each key maps to its own list of result rows, and the dictionary is null until set.
        /// </summary>
        public IDictionary<string, IList<AdHocResponseResultDTO>> Results { get; set; }
    }
}
