/*
 * Reports one record found by a data check search, giving its integer reference, its record type
 * and free-text details about it.
 */
using System.Collections.Generic;
using SDK.API.Interfaces;

namespace GDPR.AppServices.Interfaces.DTOs
{
    public class DataCheckResponseDTO : IDTO
    {
        public IClientIdentifier UID { get; set; }

        public IClientIdentifier Parent { get; set; }

        public ICollection<IPropertyValidator> Validators { get; set; }

        public int Reference { get; set; }

        public string RecordType { get; set; }

        public string Details { get; set; }
    }
}
