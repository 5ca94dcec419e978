/*
 * Maps a cyclical re-enrolment history record between its stored entity and its projection,
 * copying the same eight fields in each direction. ToProjection returns an expression tree, not a
 * delegate, so callers can compile it or compose it into a query. FromProjection writes a
 * projection's values back onto an existing entity passed by ref.
 */
using System;
using System.Linq.Expressions;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using Autoenrolment.DomainServices.Projections;

namespace Autoenrolment.DomainServices.Mappings
{
  public class CyclicalReenrolmentDetailsHistoryMapping : BaseProjectionMapping<CyclicalReenrolmentDetailsHistoryEntity, CyclicalReenrolmentDetailsHistory>
  {
    public override Expression<Func<CyclicalReenrolmentDetailsHistoryEntity, CyclicalReenrolmentDetailsHistory>> ToProjection(IState state)
    {
      // The lambda captures the state argument, so every projection built from this expression
      // gets the same state object that was passed to ToProjection.
      return domainEntity => new CyclicalReenrolmentDetailsHistory(state)
      {
        UID = domainEntity.UID,
        CRPeriodStart = domainEntity.CRPeriodStart,
        CRDate = domainEntity.CRDate,
        CRSettingsConfirmed = domainEntity.CRSettingsConfirmed,
        InfoPromptShown = domainEntity.InfoPromptShown,
        ExcludeOptOutEmployeesFromCR = domainEntity.ExcludeOptOutEmployeesFromCR,
        ShowReenrolmentPrompt = domainEntity.ShowReenrolmentPrompt,
        CRPeriodEnd = domainEntity.CRPeriodEnd,
      };
    }

    public override void FromProjection(CyclicalReenrolmentDetailsHistory projectedEntity, ref CyclicalReenrolmentDetailsHistoryEntity domainEntity)
    {
      // Every projected field is written back, the UID included, so after this call the entity
      // holds exactly the projection's values for these eight members.
      domainEntity.UID = projectedEntity.UID;
      domainEntity.CRPeriodStart = projectedEntity.CRPeriodStart;
      domainEntity.CRDate = projectedEntity.CRDate;
      domainEntity.CRSettingsConfirmed = projectedEntity.CRSettingsConfirmed;
      domainEntity.InfoPromptShown = projectedEntity.InfoPromptShown;
      domainEntity.ExcludeOptOutEmployeesFromCR = projectedEntity.ExcludeOptOutEmployeesFromCR;
      domainEntity.ShowReenrolmentPrompt = projectedEntity.ShowReenrolmentPrompt;
      domainEntity.CRPeriodEnd = projectedEntity.CRPeriodEnd;
    }
  }
}
