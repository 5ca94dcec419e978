/*
 * Carries a bearer token, a UUID string and an email address, alongside the shared IDTO members.
 */
using SDK.API.Interfaces;
using System.Collections.Generic;

namespace ExportDocuments.AppServices.Interfaces
{
	public class RegisterDto : IDTO
	{
		#region Fields
		public IClientIdentifier UID { get; set; }
		public IClientIdentifier Parent { get; set; } = null;
		public ICollection<IPropertyValidator> Validators { get; set; }

		public string BearerToken { get; set; }
		public string UUID { get; set; }
		public string EmailAddress { get; set; }
		#endregion
	}
}
