/*
 * Holds a single status string, named in lower case, alongside the shared IDTO members; it is null
 * until set.
 */
using SDK.API.Interfaces;
using System.Collections.Generic;

namespace ExportDocuments.AppServices.Interfaces
{
	public class GetStatusDto : IDTO
	{
		#region Fields
		public IClientIdentifier UID { get; set; }
		public IClientIdentifier Parent { get; set; } = null;
		public ICollection<IPropertyValidator> Validators { get; set; }

		public string status {get;set;}
		#endregion
	}
}
