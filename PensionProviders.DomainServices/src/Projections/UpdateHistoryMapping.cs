/*
 * Builds a read-only UpdateHistory projection from an UpdateHistoryEntity. It copies the period
 * dates, statuses, qualifying earnings, and the current and holiday pension and AVC amounts one
 * for one into a new projection bound to the given state. There is no write-back: FromProjection
 * throws NotImplementedException without a message.
 */
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using System;
using System.Linq.Expressions;

namespace PensionProviders.DomainServices.Projections
{
  public class UpdateHistoryMapping : BaseProjectionMapping<UpdateHistoryEntity, UpdateHistory>
  {
    public override Expression<Func<UpdateHistoryEntity, UpdateHistory>> ToProjection(IState state)
    {
      // Every value is a direct copy; nothing is computed or converted, and the names match on
      // both sides.
      return (domainEntity) => new UpdateHistory(state)
      {
        UID = domainEntity.UID, Parent = domainEntity.Parent,
        PeriodStart = domainEntity.PeriodStart,
        PeriodEnd = domainEntity.PeriodEnd,
        ProcessDate = domainEntity.ProcessDate,
        JobHolderStatus = domainEntity.JobHolderStatus,
        AutoEnrolmentStatus = domainEntity.AutoEnrolmentStatus,
        QualifyingEarnings = domainEntity.QualifyingEarnings,
        QualifyingEarningsBelowAEThreshold = domainEntity.QualifyingEarningsBelowAEThreshold,
        QualifyingEarningsHol = domainEntity.QualifyingEarningsHol,
        EmployerPensionCurrent = domainEntity.EmployerPensionCurrent,
        EmployerPensionHoliday = domainEntity.EmployerPensionHoliday,
        EmployeePensionCurrent = domainEntity.EmployeePensionCurrent,
        EmployeePensionHoliday = domainEntity.EmployeePensionHoliday,
        AVCAmountCurrent = domainEntity.AVCAmountCurrent,
        AVCAmountHoliday = domainEntity.AVCAmountHoliday,
        PaymentPeriod = domainEntity.PaymentPeriod,
        Pensionable = domainEntity.Pensionable,
        GrossForSalarySacrifice = domainEntity.GrossForSalarySacrifice,
        OnHoliday = domainEntity.OnHoliday,
        HolidayPeriod = domainEntity.HolidayPeriod
      };
    }

    public override void FromProjection(UpdateHistory projectedEntity, ref UpdateHistoryEntity domainEntity)
    {
      throw new NotImplementedException();
    }
  }
}
