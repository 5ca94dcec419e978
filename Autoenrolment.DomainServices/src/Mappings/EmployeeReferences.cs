/*
 * Projects an employee entity to a bare reference by reading Reference from its EmployeeIdentifier
 * UID. The reverse mapping writes nothing back, so the entity is left unchanged.
 */
using Autoenrolment.DomainServices.Projections;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using System;
using System.Linq.Expressions;

namespace Autoenrolment.DomainServices.Mappings
{
  public class EmployeeReferences : BaseProjectionMapping<EmployeeEntity, EmployeeReference>
  {
    public override Expression<Func<EmployeeEntity, EmployeeReference>> ToProjection( IState state )
    {
      return domainEntity => new EmployeeReference( state )
      {
        Reference = (domainEntity.UID as EmployeeIdentifier).Reference
      };
    }

    public override void FromProjection( EmployeeReference projectedEntity, ref EmployeeEntity domainEntity )
    {
    }
  }
}
