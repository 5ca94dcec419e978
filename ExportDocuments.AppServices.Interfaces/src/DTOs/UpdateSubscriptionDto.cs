/*
 * Carries an account number and a serial number for a subscription update. The IDTO members use
 * full SDK.API.Interfaces names because that namespace is not imported here.
 */
using ExportDocuments.AppServices.Interfaces.DTOs;
using System.Collections.Generic;

namespace ExportDocuments.AppServices.Interfaces.DTOs
{
    public class UpdateSubscriptionDto : SDK.API.Interfaces.IDTO
    {
		#region Fields
		public SDK.API.Interfaces.IClientIdentifier UID { get; set; }
		public SDK.API.Interfaces.IClientIdentifier Parent { get; set; } = null;
		public ICollection<SDK.API.Interfaces.IPropertyValidator> Validators { get; set; }

		public string AccountNumber { get; set; }

		public string SerialNumber { get; set; }
		#endregion
	}
}
