using System.ComponentModel.DataAnnotations;

using SDK.DomainServices.Interfaces;
using SDK.CrossCutting;

namespace SDK.DomainServices
{
	/// <summary>
	/// Metadata class for <see cref="ViewSelectedLoanTypesEntity"/>.
	/// </summary>s
	public class ViewSelectedLoanTypesEntityMetadata
	{

	}

}
