/*
 * Projects an employee entity into an enrolment exclusion view with identity, name, NI number,
 * exclusion reason, non-UK worker flag and work end date. Only the exclusion reason is written
 * back; every other field is read-only through this mapping.
 */
using System;
using System.Linq.Expressions;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using Autoenrolment.DomainServices.Projections;

namespace Autoenrolment.DomainServices.Mappings
{
  public class EmployeeEnrolmentExclusionMapping : BaseProjectionMapping<EmployeeEntity, EmployeeEnrolmentExclusion>
  {
    public override Expression<Func<EmployeeEntity, EmployeeEnrolmentExclusion>> ToProjection(IState state)
    {
      return domainEntity => new EmployeeEnrolmentExclusion(state)
      {
        UID = domainEntity.UID,
        Parent = domainEntity.Parent,
        Reference = ((EmployeeIdentifier)domainEntity.UID).Reference,
        Forename = domainEntity.Forename,
        Surname = domainEntity.Surname,
        NINumber = domainEntity.NINumber,
        EmployeeExclusionReason = domainEntity.EnrolmentExclusionReason,
        NonUKWorker = domainEntity.NonUKWorker,
        WorkEndDate = domainEntity.WorkEndDate
      };
    }

    public override void FromProjection(EmployeeEnrolmentExclusion projectedEntity, ref EmployeeEntity domainEntity)
    {
      domainEntity.EnrolmentExclusionReason = projectedEntity.EmployeeExclusionReason;
    }
  }
}
