/*
 * Attaches an empty metadata class to CustomReportEntity, so MetadataType adds no annotations.
 */
using System.ComponentModel.DataAnnotations;

namespace SDK.DomainServices
{
	[
	MetadataType( typeof( CustomReportEntityMetadata ) )
	]
	public partial class CustomReportEntity
	{

	}

	public class CustomReportEntityMetadata
	{

	}
}
