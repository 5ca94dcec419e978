/*
 * Describes one match from an ad hoc search: the area and column where it was found, and the value
 * found there.
 */
using System.Collections.Generic;
using SDK.API.Interfaces;

namespace GDPR.AppServices.Interfaces.DTOs
{
    public class AdHocResponseResultDTO : IDTO
    {
        public IClientIdentifier UID { get; set; }
        public IClientIdentifier Parent { get; set; }
        public ICollection<IPropertyValidator> Validators { get; set; }
        public string Area { get; set; }
        public string Column { get; set; }
        /// <summary>
        /// The matched value is held as a plain string.
        /// </summary>
        public string ActualResult { get; set; }
    }
}
