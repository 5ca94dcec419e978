/*
 * Projects an update history entity into an UpdateHistory bound to the given state, copying UID,
 * EmployeesRoundedNetPay and RndNetPaySecAcc. EmployeePayeeNavigation.UpdateHistory returns
 * objects of this projection type from the data proxy.
 */
using System;
using System.Linq.Expressions;
using Payments.DomainServices.Projections;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;

namespace Payments.DomainServices.Mappings
{
    public class UpdateHistoryMapping : BaseProjectionMapping<UpdateHistoryEntity, UpdateHistory>
    {

        public override void FromProjection(UpdateHistory projectedEntity, ref UpdateHistoryEntity domainEntity)
        {

            throw new NotImplementedException();
        }

        public override Expression<Func<UpdateHistoryEntity, UpdateHistory>> ToProjection(IState state)
        {
            return domainEntity => new UpdateHistory(state)
            {
                UID = domainEntity.UID,
                EmployeesRoundedNetPay = domainEntity.EmployeesRoundedNetPay,
                RndNetPaySecAcc = domainEntity.RndNetPaySecAcc
            };
        }
    }
}
