/*
 * Empty class that the entity's MetadataType attribute points to.
 */
namespace SDK.DomainServices
{
  using SDK.DomainServices;

	public class HMRCBankAccountEntityMetadata
	{
	}
}
