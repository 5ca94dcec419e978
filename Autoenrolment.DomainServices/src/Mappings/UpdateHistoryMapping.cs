/*
 * Maps between a stored UpdateHistoryEntity and the UpdateHistory projection. ToProjection returns
 * an expression tree that builds the projection with the given IState and copies identity plus
 * twelve history fields. FromProjection copies those same twelve fields back onto an existing
 * entity, without touching UID or Parent.
 */
using System;
using System.Linq.Expressions;
using Autoenrolment.DomainServices.Projections;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;

namespace Autoenrolment.DomainServices.Mappings
{
  public class UpdateHistoryMapping : BaseProjectionMapping<UpdateHistoryEntity, UpdateHistory>
  {
    /// <summary>
    /// The method that converts a domain entity to a projected instance
    /// </summary>
    /// <param name="state">The state</param>
    /// <returns>a projected instance</returns>
    public override Expression<Func<UpdateHistoryEntity, UpdateHistory>> ToProjection(IState state)
    {
      // UID and Parent are only read here, never written back in FromProjection, so a projection
      // cannot move or re-key an entity.
      return
        domainEntity =>
        new UpdateHistory(state)
        {
          UID = domainEntity.UID,
          Parent = domainEntity.Parent,
          PeriodStart = domainEntity.PeriodStart,
          PeriodEnd = domainEntity.PeriodEnd,
          ProcessDate = domainEntity.ProcessDate,
          JobHolderStatus = domainEntity.JobHolderStatus,
          AutoEnrolmentStatus = domainEntity.AutoEnrolmentStatus,
          QualifyingEarnings = domainEntity.QualifyingEarnings,
          QualifyingEarningsBelowAEThreshold = domainEntity.QualifyingEarningsBelowAEThreshold,
          EmployerPensionCurrent = domainEntity.EmployerPensionCurrent,
          EmployeePensionCurrent = domainEntity.EmployeePensionCurrent,
          PaymentPeriod = domainEntity.PaymentPeriod,
          Pensionable = domainEntity.Pensionable,
          GrossForSalarySacrifice = domainEntity.GrossForSalarySacrifice,
        };
    }

    /// <summary>
    /// The method that populates a domain entity with a projected entity
    /// </summary>
    /// <param name="projectedEntity">the projected entity</param>
    /// <param name="domainEntity">the domain entity</param>
    public override void FromProjection(UpdateHistory projectedEntity, ref UpdateHistoryEntity domainEntity)
    {
      // The domain entity is updated in place; the ref reference is not reassigned. The twelve
      // assignments mirror ToProjection, so a field added to one direction needs adding to the
      // other, or it will not round-trip.
      domainEntity.PeriodStart = projectedEntity.PeriodStart;
      domainEntity.PeriodEnd = projectedEntity.PeriodEnd;
      domainEntity.ProcessDate = projectedEntity.ProcessDate;
      domainEntity.JobHolderStatus = projectedEntity.JobHolderStatus;
      domainEntity.AutoEnrolmentStatus = projectedEntity.AutoEnrolmentStatus;
      domainEntity.QualifyingEarnings = projectedEntity.QualifyingEarnings;
      domainEntity.QualifyingEarningsBelowAEThreshold = projectedEntity.QualifyingEarningsBelowAEThreshold;
      domainEntity.EmployerPensionCurrent = projectedEntity.EmployerPensionCurrent;
      domainEntity.EmployeePensionCurrent = projectedEntity.EmployeePensionCurrent;
      domainEntity.PaymentPeriod = projectedEntity.PaymentPeriod;
      domainEntity.Pensionable = projectedEntity.Pensionable;
      // This is the last of the twelve fields. After this call the entity matches the projection
      // in every field except its identity.
      domainEntity.GrossForSalarySacrifice = projectedEntity.GrossForSalarySacrifice;
    }
  }
}
