/*
 * Converts PDXPensionSchemeEntity to and from the PDXScheme projection, moving PensionReference
 * and PensionUID each way, while UID flows only from entity to projection.
 */
using SDK.CrossCutting;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using System;
using System.Linq.Expressions;

namespace PensionProviders.DomainServices.Mappings
{
  public class PDXSchemeMapping : BaseProjectionMapping<PDXPensionSchemeEntity, Projections.PDXScheme>
  {
    public override Expression<Func<PDXPensionSchemeEntity, Projections.PDXScheme>> ToProjection(IState state)
    {
      return (domainEntity) => new Projections.PDXScheme(state)
      {
        UID = domainEntity.UID,
        PensionReference = domainEntity.PensionReference,
        PensionUID = domainEntity.PensionUID
      };
    }

    public override void FromProjection(Projections.PDXScheme projectedEntity, ref PDXPensionSchemeEntity domainEntity)
    {
      // The entity passed by ref is updated in place; the method never assigns a new entity to it.
      domainEntity.PensionReference = projectedEntity.PensionReference;
      domainEntity.PensionUID = projectedEntity.PensionUID;
    }
  }
}
