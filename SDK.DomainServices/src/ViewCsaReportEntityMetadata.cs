/*
 * Declares an empty public metadata type, contributing no attributes to the entity.
 */
namespace SDK.DomainServices
{
  using SDK.DomainServices.Interfaces;
  using SDK.CrossCutting;
  using System.ComponentModel.DataAnnotations;
		
	public class ViewCsaReportEntityMetadata
	{
		public ViewCsaReportEntityMetadata()
		{
		}
	}
}
