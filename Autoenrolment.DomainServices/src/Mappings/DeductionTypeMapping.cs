/*
 * Maps a deduction type entity to a pay element projection, and writes back only the editable
 * fields. The reference is read from the entity's identifier, and the element type is fixed to
 * deduction. The two gross flags become pre- or post-calculation types through the helper methods.
 */
using System;
using System.Linq.Expressions;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using Autoenrolment.DomainServices.Projections;

namespace Autoenrolment.DomainServices.Mappings
{
  public class DeductionTypeMapping : BaseProjectionMapping<DeductionTypeEntity, DeductionType>
  {
    public override Expression<Func<DeductionTypeEntity, DeductionType>> ToProjection(IState state)
    {
      return domainEntity => new DeductionType(state)
      {
        UID = domainEntity.UID,
        Parent = domainEntity.Parent,
        Reference = ((DeductionTypeIdentifier)domainEntity.UID).DednReference,
        Description = domainEntity.Description,
        QualifyingEarnings = domainEntity.AutoEnrolmentFlag,

        //  Pay Element Attributes
        PayElementType = PayElementTypes.Deduction,
        SalarySacrifice = domainEntity.SalarySacrifice,
        TaxCalculation = GetTaxCalculationType(domainEntity.InGrossForTax),
        NICalculation = GetNICalculationType(domainEntity.InGrossForNIC)
      };
    }

    /// <summary>
    /// Only the description and the qualifying-earnings flag are written back. Identity, salary
    /// sacrifice and both calculation types keep their stored values.
    /// </summary>
    public override void FromProjection(DeductionType projectedEntity, ref DeductionTypeEntity domainEntity)
    {
      domainEntity.Description = projectedEntity.Description;
      domainEntity.AutoEnrolmentFlag = projectedEntity.QualifyingEarnings;
    }

    /// <summary>
    /// A true flag means the deduction is in gross for tax, giving Pre; false gives Post.
    /// </summary>
    private PayElementCalculationType GetTaxCalculationType(bool taxFlag)
    {
      return taxFlag ? PayElementCalculationType.Pre : PayElementCalculationType.Post;
    }

    private PayElementCalculationType GetNICalculationType(bool niFlag)
    {
      return niFlag ? PayElementCalculationType.Pre : PayElementCalculationType.Post;
    }
  }
}
