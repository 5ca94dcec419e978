/*
 * Declares an empty metadata class with no members or annotations.
 */
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using SDK.CrossCutting;


using System.ComponentModel.DataAnnotations;

namespace SDK.DomainServices
{
	public class ViewEmployeePensionHistoryEntityMetadata
	{
	}
}
