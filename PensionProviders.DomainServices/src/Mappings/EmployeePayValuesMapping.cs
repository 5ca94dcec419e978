/*
 * Exposes just the two auto-enrolment status values of EmployeePayValuesEntity as an AEStatus
 * projection and copies them back unchanged, so FromProjection leaves every other entity field
 * untouched.
 */
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using System;
using System.Linq.Expressions;

namespace PensionProviders.DomainServices.Mappings
{
  public class EmployeePayValuesMapping : BaseProjectionMapping<EmployeePayValuesEntity, Projections.AEStatus>
  {
    public override Expression<Func<EmployeePayValuesEntity, Projections.AEStatus>> ToProjection(IState state)
    {
      return (domainEntity) => new Projections.AEStatus(state)
      {
        UID = domainEntity.UID,
        Parent = domainEntity.Parent,
        AutoEnrolmentStatus = domainEntity.AutoEnrolmentStatus,
        JobHolderStatus = domainEntity.JobHolderStatus
      };
    }

    public override void FromProjection(Projections.AEStatus projectedEntity, ref EmployeePayValuesEntity domainEntity)
    {
      // UID and Parent are not copied back; the entity keeps its own.
      domainEntity.AutoEnrolmentStatus = projectedEntity.AutoEnrolmentStatus;
      domainEntity.JobHolderStatus = projectedEntity.JobHolderStatus;
    }
  }
}
