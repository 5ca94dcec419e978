/*
 * Holds an account number, a serial number and an access token, alongside the shared IDTO members;
 * all three are plain settable strings with no checks.
 */
using SDK.API.Interfaces;
using System.Collections.Generic;

namespace ExportDocuments.AppServices.Interfaces.DTOs
{
	public class AdminDTO : IDTO
	{
		#region Fields
		public IClientIdentifier UID { get; set; }
		public IClientIdentifier Parent { get; set; } = null;
		public ICollection<IPropertyValidator> Validators { get; set; }

		public string AccountNumber { get; set; }
		public string SerialNumber { get; set; }
		public string AccessToken { get; set; }
		#endregion
	}
}
