using System.ComponentModel.DataAnnotations;
using LinqSpecs;
using SDK.DomainServices.Access;
using SDK.CrossCutting.Collections;
using SDK.CrossCutting;
using SDK.DomainServices.Access.Autonumbering;
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices
{
	/// <summary>
	/// Empty metadata class; it adds no validation attributes.
	/// </summary>
	public class ViewSelectedAccessRightsEntityMetadata
	{
	}
}
