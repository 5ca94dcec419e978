namespace SDK.DomainServices
{
	using System.ComponentModel.DataAnnotations;

	///<summary>
	///Provides data validation metadata for properties of the <see cref="StudentLoanRatesEntity"/> entity.
	///</summary>
	public class StudentLoanRatesEntityMetadata
	{

	}
}
