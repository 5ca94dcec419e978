/*
 * Carries an ad hoc search request, made of search strings plus the UID, Parent and Validators
 * members that each DTO here declares.
 */
using System.Collections.Generic;
using SDK.API.Interfaces;

namespace GDPR.AppServices.Interfaces.DTOs
{
    public class AdHocRequestDTO : IDTO
    {
        public IClientIdentifier UID { get; set; }
        public IClientIdentifier Parent { get; set; }
        public ICollection<IPropertyValidator> Validators { get; set; }
        /// <summary>
        /// This list is null until a caller assigns one.
        /// </summary>
        public IList<string> SearchStrings { get; set; }
    }
}
