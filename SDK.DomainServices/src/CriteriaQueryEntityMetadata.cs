/*
 * Attaches an empty metadata class to CriteriaQueryEntity, so MetadataType adds no annotations.
 */
using System.ComponentModel.DataAnnotations;

namespace SDK.DomainServices
{
	[
	MetadataType( typeof( CriteriaQueryEntityMetadata ) )
	]
	public partial class CriteriaQueryEntity
	{

	}

	public class CriteriaQueryEntityMetadata
	{

	}
}
