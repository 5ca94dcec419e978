/*
 * Attaches an empty metadata class to DeductionHistoryEntity, so MetadataType adds no annotations.
 */
using System.ComponentModel.DataAnnotations;

namespace SDK.DomainServices
{
	[
	MetadataType( typeof( DeductionHistoryEntityMetadata ) )
	]
	public partial class DeductionHistoryEntity
	{

	}

	public class DeductionHistoryEntityMetadata
	{

	}
}
