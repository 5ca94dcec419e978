/*
 * Links CostCentreEntity to an empty metadata class, contributing no annotations.
 */
using System.ComponentModel.DataAnnotations;

namespace SDK.DomainServices
{
	[
	MetadataType( typeof( CostCentreEntityMetadata ) )
	]
	public partial class CostCentreEntity
	{

	}

	public class CostCentreEntityMetadata
	{

	}
}
