/*
 * Declares an empty metadata class with no annotations, so it adds no validation rules.
 */
namespace SDK.DomainServices
{
	using System.ComponentModel.DataAnnotations;
	using SDK.CrossCutting;
	using SDK.DomainServices.Interfaces;

	public class ViewSelectedPensionSchemesEntityMetadata
    {
        public ViewSelectedPensionSchemesEntityMetadata()
        {
        }
	}
}
