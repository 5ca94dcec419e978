/*
 * Projects an employee entity to a read-only view of its UID, parent, payment period and last
 * processed date.
 */
using System;
using System.Linq.Expressions;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using Autoenrolment.DomainServices.Projections;

namespace Autoenrolment.DomainServices.Mappings
{
  public class EmployeeLastUpdatedMapping : BaseProjectionMapping<EmployeeEntity, EmployeeLastUpdated>
  {
    public override Expression<Func<EmployeeEntity, EmployeeLastUpdated>> ToProjection(IState state)
    {
      return domainEntity => new EmployeeLastUpdated(state)
      {
        UID = domainEntity.UID,
        Parent = domainEntity.Parent,
        PaymentPeriod = domainEntity.PaymentPeriod,
        LastProcessedDate = domainEntity.LastProcessedDate
      };
    }

    public override void FromProjection(EmployeeLastUpdated projectedEntity, ref EmployeeEntity domainEntity)
    {
      // Write-back is refused, so the projection can be read, but any save that reaches
      // FromProjection throws NotSupportedException.
      throw new NotSupportedException();
    }
  }
}
