/*
 * Wraps the standard request employees in a single IDTO, so the whole set travels inside one
 * IResult.
 */
using System.Collections.Generic;
using SDK.API.Interfaces;
using GDPR.AppServices.Interfaces.DTOs;

namespace GDPR.AppServices.Interfaces
{
    public class GDPREmployeeCollections : IDTO
    {
        public IClientIdentifier UID { get; set; }

        public IClientIdentifier Parent { get; set; }

        public ICollection<IPropertyValidator> Validators { get; set; }

        /// <summary>
        /// Each entry is a StandardRequestDTO, and the collection is null until it is assigned.
        /// </summary>
        public ICollection<StandardRequestDTO> Employees { get; set; }

    }
}
