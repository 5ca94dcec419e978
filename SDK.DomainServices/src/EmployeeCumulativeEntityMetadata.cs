/*
 * An empty metadata type that declares no members or annotations.
 */
using System.ComponentModel.DataAnnotations;
using SDK.DomainServices.Interfaces;
using SDK.CrossCutting;

namespace SDK.DomainServices
{
	public class EmployeeCumulativeEntityMetadata
	{
		public EmployeeCumulativeEntityMetadata()
		{
		}
	}
}
