/*
 * Describes one employee for a standard request through a reference number, NiNumber, surname and
 * forenames, all set by the caller.
 */
using System.Collections.Generic;
using SDK.API.Interfaces;

namespace GDPR.AppServices.Interfaces.DTOs
{
    public class StandardRequestDTO : IDTO
    {
        public IClientIdentifier UID { get; set; }
        public IClientIdentifier Parent { get; set; }
        public ICollection<IPropertyValidator> Validators { get; set; }
        public int Reference { get; set; }
        /// <summary>
        /// The value is kept as a string, and no format is checked in this class.
        /// </summary>
        public string NiNumber { get; set; }
        public string Surname { get; set; }
        public string Forenames { get; set; }
    }
}
