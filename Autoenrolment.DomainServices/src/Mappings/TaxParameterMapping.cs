using System;
using System.Linq.Expressions;
using Autoenrolment.DomainServices.Projections;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;

namespace Autoenrolment.DomainServices.Mappings
{
  /// <summary>
  /// Maps a tax parameter. Only its identity and parent pass between entity and projection.
  /// </summary>
  public class TaxParameterMapping : BaseProjectionMapping<TaxParameterEntity, TaxParameter>
  {
    /// <summary>
    /// The method that converts a domain entity to a projected instance
    /// </summary>
    /// <param name="state">The state</param>
    /// <returns>a projected instance</returns>
    public override Expression<Func<TaxParameterEntity, TaxParameter>> ToProjection(IState state)
    {
      // An expression tree that sets only UID and Parent. No other tax parameter data reaches the
      // projection through this mapping.
      return
        domainEntity =>
        new TaxParameter(state)
        {
          UID = domainEntity.UID,
          Parent = domainEntity.Parent,
        };
    }

    /// <summary>
    /// The method that populates a domain entity with a projected entity
    /// </summary>
    /// <param name="projectedEntity">the projected entity</param>
    /// <param name="domainEntity">the domain entity</param>
    public override void FromProjection(TaxParameter projectedEntity, ref TaxParameterEntity domainEntity)
    {
    }
  }
}
