using System;
using System.Linq.Expressions;
using Autoenrolment.DomainServices.Projections;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;

namespace Autoenrolment.DomainServices.Mappings
{
  /// <summary>
  /// Maps a tax band, with its bounds, percentage and flag, between entity and projection.
  /// </summary>
  public class TaxBandMapping : BaseProjectionMapping<TaxBandEntity, TaxBand>
  {
    /// <summary>
    /// The method that converts a domain entity to a projected instance
    /// </summary>
    /// <param name="state">The state</param>
    /// <returns>a projected instance</returns>
    public override Expression<Func<TaxBandEntity, TaxBand>> ToProjection(IState state)
    {
      // An expression tree, so a query provider can translate it. Values are copied unchanged.
      return
        domainEntity =>
        new TaxBand(state)
        {
          UID = domainEntity.UID,
          Parent = domainEntity.Parent,
          BandFrom = domainEntity.BandFrom,
          BandTo = domainEntity.BandTo,
          Perc = domainEntity.Perc,
          BRBandFlag = domainEntity.BRBandFlag,
          EndOfTaxYear = domainEntity.EndOfTaxYear,
        };
    }

    /// <summary>
    /// The method that populates a domain entity with a projected entity
    /// </summary>
    /// <param name="projectedEntity">the projected entity</param>
    /// <param name="domainEntity">the domain entity</param>
    public override void FromProjection(TaxBand projectedEntity, ref TaxBandEntity domainEntity)
    {
      // UID and Parent are left untouched on the entity. Only the band data is overwritten.
      domainEntity.BandFrom = projectedEntity.BandFrom;
      domainEntity.BandTo = projectedEntity.BandTo;
      domainEntity.Perc = projectedEntity.Perc;
      domainEntity.BRBandFlag = projectedEntity.BRBandFlag;
      domainEntity.EndOfTaxYear = projectedEntity.EndOfTaxYear;
    }
  }
}
