/*
 * Empty class in the SDK.DomainServices namespace that declares no members.
 */
using SDK.CrossCutting;
using System.ComponentModel.DataAnnotations;
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices
{
	public class EmployeeHistoryEntityMetadata
	{
	}
}
