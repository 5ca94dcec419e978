/*
 * Declares two correspondence actions, each taking any number of employee correspondence objects
 * and a duplicate-copy flag, and returning an IResult.
 */
using SDK.API.Interfaces;
using SDK.API.Interfaces.DTOs;

namespace Reporting.AppServices.Interfaces
{
	public interface ICorrespondenceOperations
	{
		/// <summary>
		/// Only sending takes an email preference; marking as sent has no delivery choice.
		/// </summary>
		IResult SendCorrepondence(CommandOperation operation, bool emailPreferred, bool printDuplicateCopy, params EmployeeCorrespondenceDTO[] correspondence);
		IResult MarkAsSent(CommandOperation operation, bool printDuplicateCopy, params EmployeeCorrespondenceDTO[] correspondence);
	}
}
