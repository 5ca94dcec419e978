/*
 * Adds nothing to DeductionTypeEntity and declares an empty metadata class beside it.
 */
using System.ComponentModel.DataAnnotations;

namespace SDK.DomainServices
{
	public partial class DeductionTypeEntity
	{

	}

	public class DeductionTypeEntityMetadata
	{

	}
}
