/*
 * Describes a user of online services: email address, ESSUserStatus, a UUID string, and the
 * IsCakeUser and IsPayslipsUser flags.
 */
using SDK.API.Interfaces;
using ExportDocuments.AppServices.Interfaces.Enums;
using System.Collections.Generic;

namespace ExportDocuments.AppServices.Interfaces.DTOs
{
	public class OnlineServicesAccessRightsDTO : IDTO
	{
		#region Properties
		public IClientIdentifier UID { get; set; }
		public IClientIdentifier Parent { get; set; } = null;
		public ICollection<IPropertyValidator> Validators { get; set; }
		public string EmailAddress { get; set; }
		public ESSUserStatus UserStatus { get; set; }
		/// <summary>
		/// A plain string, held apart from the UID identifier member.
		/// </summary>
		public string UUID { get; set; }
		public bool IsCakeUser { get; set; }
		public bool IsPayslipsUser { get; set; }
		#endregion
	}
}
