/*
 * Maps auto-enrolment records to the AutoEnrolment projection and back, where only DateCompleted
 * is written back; the other values come from the entity or its identifier and stay fixed.
 */
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using System;
using System.Linq.Expressions;

namespace PensionProviders.DomainServices.Mappings
{
  public class EmployeeAEMapping : BaseProjectionMapping<EmployeeAutoEnrolmentEntity, Projections.AutoEnrolment>
  {
    public override Expression<Func<EmployeeAutoEnrolmentEntity, Projections.AutoEnrolment>> ToProjection(IState state)
    {
      return (domainEntity) => new Projections.AutoEnrolment(state)
      {
        UID = domainEntity.UID,
        Parent = domainEntity.Parent,
        DateCompleted = domainEntity.DateCompleted,
        DateLogged = ((EmployeeAutoEnrolmentIdentifier) domainEntity.UID).DateLogged,
        EnrolmentType = ((EmployeeAutoEnrolmentIdentifier) domainEntity.UID).EnrolmentType
      };
    }

    public override void FromProjection(Projections.AutoEnrolment projectedEntity, ref EmployeeAutoEnrolmentEntity domainEntity)
    {
      domainEntity.DateCompleted = projectedEntity.DateCompleted;
    }
  }
}
