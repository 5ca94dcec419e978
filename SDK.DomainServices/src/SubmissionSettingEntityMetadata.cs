namespace SDK.DomainServices
{
	using System.ComponentModel.DataAnnotations;

	///<summary>
	///Provides data validation metadata for properties of the <see cref="SubmissionSettingEntity"/> entity.
	///</summary>
	public class SubmissionSettingEntityMetadata
	{

	}
}
