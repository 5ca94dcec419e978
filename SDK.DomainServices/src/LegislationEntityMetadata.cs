/*
 * Has no members beyond an empty parameterless constructor.
 */
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices
{
	public class LegislationEntityMetadata
	{
		#region Constructors
		public LegislationEntityMetadata()
		{
		}

		#endregion
	}
}
