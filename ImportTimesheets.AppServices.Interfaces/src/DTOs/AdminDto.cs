/*
 * Plain data holder implementing IDTO: the identifier, parent and validators, plus account number,
 * serial number and access token strings, with no logic or validation of its own.
 */
namespace ImportTimesheets.AppServices.Interfaces.DTOs
{
    using System.Collections.Generic;
    using SDK.API.Interfaces;

    public class AdminDto : IDTO
    {
        /// <inheritdoc />
        public IClientIdentifier UID { get; set; }

        ///<inheritdoc/>
        public IClientIdentifier Parent { get; set; }

        /// <inheritdoc/>
        public ICollection<IPropertyValidator> Validators { get; set; }

        public string AccountNumber { get; set; }

        public string SerialNumber { get; set; }

        public string AccessToken { get; set; }
    }
}
