/*
 * Declares an empty class with no members, state or behaviour.
 */
using System.ComponentModel.DataAnnotations;
using LinqSpecs;
using SDK.CrossCutting;
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices
{
	public class ViewSelectedAccessRightsEntityMetadata
	{
	}
}
