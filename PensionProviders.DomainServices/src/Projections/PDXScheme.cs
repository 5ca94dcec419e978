/*
 * Projection holding a PDX pension scheme's reference and UID, whose EntityType points back at
 * PDXPensionSchemeEntity.
 */
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using SDK.DomainServices.Projections;
using System;

namespace PensionProviders.DomainServices.Projections
{
  public class PDXScheme : BaseProjectedDomainEntity<PDXPensionSchemeIdentifier>
  {
    public PDXScheme(IState state)
      : base(state)
    {
    }

    public override Type EntityType
    {
      get { return typeof(PDXPensionSchemeEntity); }
    }

    public virtual int? PensionReference { get; set; }
    public virtual string PensionUID { get; set; }

    public override object Clone()
    {
      // The copy shares the same State and gets only the two scheme values.
      var clonneEntity = new PDXScheme(State);

      clonneEntity.PensionReference = PensionReference;
      clonneEntity.PensionUID = PensionUID;

      return clonneEntity;
    }

    public override int GetHashCode()
    {
      // Seeded with 37 and fed only the two scheme values, so projections with equal values hash
      // alike whatever their UID.
      int hashCode = 37;
      Entity.Hash(ref hashCode, PensionReference);
      Entity.Hash(ref hashCode, PensionUID);

      return hashCode;
    }
  }
}
