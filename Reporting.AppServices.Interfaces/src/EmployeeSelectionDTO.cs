/*
 * Data transfer object pairing an integer selection array with its own identifier, parent
 * identifier and property validators.
 */
using SDK.API.Interfaces;
using System.Collections.Generic;

namespace Reporting.AppServices.Interfaces
{
	public class EmployeeSelectionDTO : IDTO
	{
		public IClientIdentifier UID { get; set; }
		public IClientIdentifier Parent { get; set; }
		public ICollection<IPropertyValidator> Validators { get; set; }
		public int[] Selection { get; set; }
	}
}
