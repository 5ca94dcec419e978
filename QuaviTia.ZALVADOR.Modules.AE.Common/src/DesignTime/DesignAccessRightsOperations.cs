/*
 * Supplies the access-rights operations object that DesignTimeAppServiceAE creates and caches in
 * its AccessRightsOperations property. Each of its four members throws NotImplementedException
 * without reading its arguments, so design-time code can hold the object but cannot call it.
 */
using System.Collections.Generic;
using Autoenrolment.AppServices.Interfaces;
using SDK.API.Interfaces;
using SDK.API.Interfaces.Enumerations;
using System;
namespace AECommon.DesignTime
{
    public class DesignAccessRightsOperations :  IAccessRightsOperations
    {

        public IResult<ICollection<ReadUserAccessRights>> GetAccessRights(int[] userIds, AccessRights[] accessRightTypes)
        {
            throw new NotImplementedException();
        }

        public IResult SetAccessRights(CommandOperation operation, ApplyAccessRights[] accessRights)
        {
            throw new NotImplementedException();
        }

        public IResult<ICollection<int>> UserIds()
        {
            throw new NotImplementedException();
        }

        public IResult<string> Username(int userId)
        {
            throw new NotImplementedException();
        }

    }
}
