using SDK.API.Interfaces;
using SDK.API.Interfaces.DTOs;
using System.Collections.Generic;
using System.ComponentModel;

namespace Autoenrolment.AppServices.Interfaces
{
    /// <summary>
    /// A subset of operations for reading and setting user access rights
    /// </summary> /// <remarks>
    /// Also see <see cref="SDK.API.Interfaces.IProfiling" />, <see cref="SDK.API.Interfaces.IServiceEvents" />,
    /// <see cref="SDK.API.Interfaces.IPessimisticLock" />
    /// </remarks>
    /// <seealso cref="IAppService" />
    [Description("Access Right Operations")]
    public interface IAccessRightsOperations
    {
        /// <summary>
        /// Lists the ids that Username and GetAccessRights accept.
        /// </summary>
        IResult<ICollection<int>> UserIds();

        /// <summary>
        /// Looks up the display name for one user id.
        /// </summary>
        IResult<string> Username(int userId);

        /// <summary>
        /// Get access rights
        /// </summary>
        /// <param name="userIds">Flags for either all or selected users</param>
        /// <param name="accessRightTypes">Flags for either all or selected access right type</param>
        /// <returns><see cref="ICollection{ReadUserAccessRights}"/></returns>
        IResult<ICollection<ReadUserAccessRights>> GetAccessRights(int[] userIds, SDK.API.Interfaces.Enumerations.AccessRights[] accessRightTypes);

        /// <summary>
        /// Set access rights
        /// </summary>
        /// <param name="operation"><see cref="CommandOperation"/></param>
        /// <param name="requestedRights"><see cref="ApplyAccessRights"/>array containing User IDs and their corresponding access rights</param>
        /// <returns><see cref="IResult"/></returns>
        IResult SetAccessRights(CommandOperation operation, ApplyAccessRights[] requestedRights);
    }
}
