using System.ComponentModel.DataAnnotations;
using SDK.CrossCutting;
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices
{
	/// <summary/>
	public class ViewEmployeeExportEntityMetadata
	{
	}
}
