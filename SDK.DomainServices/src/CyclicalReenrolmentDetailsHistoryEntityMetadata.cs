/*
 * Attaches an empty metadata class to CyclicalReenrolmentDetailsHistoryEntity through
 * MetadataType, so no extra annotations apply to its properties.
 */
using System.ComponentModel.DataAnnotations;

namespace SDK.DomainServices
{
	[
	MetadataType( typeof( CyclicalReenrolmentDetailsHistoryEntityMetadata ) )
	]
	public partial class CyclicalReenrolmentDetailsHistoryEntity
	{

	}

	public class CyclicalReenrolmentDetailsHistoryEntityMetadata
	{

	}
}
