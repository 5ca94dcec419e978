/*
 * Builds a read-only DataServicesEmployee view of an EmployeeEntity; the mapping only works from
 * entity to projection, and any attempt to write the projection back throws.
 */
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using System;
using System.Linq.Expressions;

namespace PensionProviders.DomainServices.Mappings
{
  public class DataServicesEmployeeMapping : BaseProjectionMapping<EmployeeEntity, Projections.DataServicesEmployee>
  {
    public override Expression<Func<EmployeeEntity, Projections.DataServicesEmployee>> ToProjection(IState state)
    {
      return (domainEntity) => new Projections.DataServicesEmployee(state)
      {
        UID = domainEntity.UID,
        Parent = domainEntity.Parent,
        Reference = ((EmployeeIdentifier) domainEntity.UID).Reference, 
        Surname = domainEntity.Surname,
        Forename = domainEntity.Forename,
        Title = domainEntity.Title,
        PayrollId = domainEntity.PayrollID,
        PaymentPeriod = domainEntity.PaymentPeriod
      };
    }

    public override void FromProjection(Projections.DataServicesEmployee projectedEntity, ref EmployeeEntity domainEntity)
    {
      throw new System.NotImplementedException("This projection should not be used to write data back to the data store");
    }
  }
}
