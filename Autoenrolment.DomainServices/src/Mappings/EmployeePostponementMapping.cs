/*
 * Maps the employee postponement entity to the EmployeePostponement projection, carrying its type
 * and expiry, and copies those two values back onto an existing entity.
 */
using Autoenrolment.DomainServices.Projections;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using System;
using System.Linq.Expressions;

namespace Autoenrolment.DomainServices.Mappings
{
  public class EmployeePostponementMapping : BaseProjectionMapping<EmployeeAEPostponementEntity, EmployeePostponement>
  {
    public override Expression<Func<EmployeeAEPostponementEntity, EmployeePostponement>> ToProjection( IState state )
    {
      return domainEntity => new EmployeePostponement( state )
      {
        UID = domainEntity.UID,
        Parent = domainEntity.Parent,
        PostponementType = domainEntity.PostponementType,
        PostponementExpiry = domainEntity.PostponementExpiry
      };
    }

    /// <summary>
    /// Only type and expiry are written back; UID and Parent stay as they are on the entity, so a
    /// postponement cannot be moved to another owner through this mapping.
    /// </summary>
    public override void FromProjection( EmployeePostponement projectedEntity, ref EmployeeAEPostponementEntity domainEntity )
    {
      domainEntity.PostponementType = projectedEntity.PostponementType;
      domainEntity.PostponementExpiry = projectedEntity.PostponementExpiry;
    }
  }
}
