using System.Collections.Generic;
using System.ComponentModel;
using SDK.API.Interfaces;
using SDK.API.Interfaces.Enumerations;

namespace ExportDocuments.AppServices.Interfaces
{
	/// <summary>
	/// Operations for access rights for Export Documents
	/// </summary>
	[Description("Access Right Operations")]
	public interface IAccessRightsOperations
	{
		/// <summary>
		/// Gets the specific user ids.
		/// </summary>
		/// <returns></returns>
		IResult<ICollection<int>> UserIds();

		/// <summary>
		/// Gets the username for a user id
		/// </summary>
		/// <param name="userId">The user id</param>
		/// <returns></returns>
		IResult<string> Username(int userId);

		/// <summary>
		/// Gets the specific access rights.
		/// </summary>
		/// <param name="userIds">User ids</param>
		/// <param name="accessRightTypes">Access right types</param>
		/// <returns></returns>
		IResult<ICollection<ReadUserAccessRights>> GetAccessRights(
			int[] userIds, AccessRights[] accessRightTypes);

		/// <summary>
		/// Checks the current user access.
		/// </summary>
		/// <param name="accessRight">The access right.</param>
		/// <returns></returns>
		IResult<bool> CheckCurrentUserAccess(AccessRights accessRight);

		/// <summary>
		/// Sets the specific access rights.
		/// </summary>
		/// <param name="operation">The command operation.</param>
		/// <param name="requestedRights">The requested list of access rights.</param>
		/// <returns></returns>
		IResult SetAccessRights(CommandOperation operation,
			ApplyAccessRights[] requestedRights);
	}
}
