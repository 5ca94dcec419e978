using System;
using System.Linq.Expressions;
using Autoenrolment.DomainServices.Projections;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;

namespace Autoenrolment.DomainServices.Mappings
{
  /// <summary>
  /// Maps a statutory sick pay band, holding both current and previous-year values, between entity
  /// and projection.
  /// </summary>
  public class SSPBandMapping : BaseProjectionMapping<SSPBandEntity, SSPBand>
  {
    /// <summary>
    /// The method that converts a domain entity to a projected instance
    /// </summary>
    /// <param name="state">The state</param>
    /// <returns>a projected instance</returns>
    public override Expression<Func<SSPBandEntity, SSPBand>> ToProjection(IState state)
    {
      // An expression tree, so a query provider can translate it. Members are copied one-for-one
      // with no conversion.
      return
        domainEntity =>
        new SSPBand(state)
        {
          UID = domainEntity.UID,
          Parent = domainEntity.Parent,
          SSPBandId = domainEntity.SSPBandId,
          SSPRate = domainEntity.SSPRate,
          SSPFrom = domainEntity.SSPFrom,
          SSPTo = domainEntity.SSPTo,
          SSPBandPrvYr = domainEntity.SSPBandPrvYr,
          SSPRatePrvYr = domainEntity.SSPRatePrvYr,
          SSPFromPrvYr = domainEntity.SSPFromPrvYr,
          SSPToPrvYr = domainEntity.SSPToPrvYr,
          EndOfTaxYear = domainEntity.EndOfTaxYear,
        };
    }

    /// <summary>
    /// The method that populates a domain entity with a projected entity
    /// </summary>
    /// <param name="projectedEntity">the projected entity</param>
    /// <param name="domainEntity">the domain entity</param>
    public override void FromProjection(SSPBand projectedEntity, ref SSPBandEntity domainEntity)
    {
      // Identity and parent stay as they are on the entity. Only the band values, for both the
      // current and previous year, are written back.
      domainEntity.SSPBandId = projectedEntity.SSPBandId;
      domainEntity.SSPRate = projectedEntity.SSPRate;
      domainEntity.SSPFrom = projectedEntity.SSPFrom;
      domainEntity.SSPTo = projectedEntity.SSPTo;
      domainEntity.SSPBandPrvYr = projectedEntity.SSPBandPrvYr;
      domainEntity.SSPRatePrvYr = projectedEntity.SSPRatePrvYr;
      domainEntity.SSPFromPrvYr = projectedEntity.SSPFromPrvYr;
      domainEntity.SSPToPrvYr = projectedEntity.SSPToPrvYr;
      domainEntity.EndOfTaxYear = projectedEntity.EndOfTaxYear;
    }
  }
}
