/*
 * Declares an empty public metadata type with no attributes to contribute.
 */
namespace SDK.DomainServices
{
  using SDK.DomainServices.Interfaces;
  using SDK.CrossCutting;
  using System.ComponentModel.DataAnnotations;
		
	public class ViewCurrentPayValuesEntityMetadata
	{
		public ViewCurrentPayValuesEntityMetadata()
		{
		}
	}
}
