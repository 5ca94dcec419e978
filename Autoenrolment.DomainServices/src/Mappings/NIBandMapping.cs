/*
 * Maps NIBandEntity to the NIBand projection and back, copying BandFrom, EndOfTaxYear and
 * BandDescription field by field with no conversion.
 */
namespace Autoenrolment.DomainServices.Mappings
{
    using System;
    using System.Linq.Expressions;
    using SDK.DomainServices;
    using SDK.DomainServices.Interfaces;
    using DomainServices.Projections;

    public class NIBandMapping : BaseProjectionMapping<NIBandEntity, NIBand>
    {
        public override Expression<Func<NIBandEntity, NIBand>> ToProjection(IState state)
        {
            return domainEntity => new NIBand(state)
            {
                UID = domainEntity.UID,
                Parent = domainEntity.Parent,
                BandFrom = domainEntity.BandFrom,
                EndOfTaxYear = domainEntity.EndOfTaxYear,
                BandDescription = domainEntity.BandDescription
            };
        }

        /// <summary>
        /// Only the three data fields are written back; UID and Parent stay as they were on the
        /// entity.
        /// </summary>
        public override void FromProjection(NIBand projectedEntity, ref NIBandEntity domainEntity)
        {
            domainEntity.BandFrom = projectedEntity.BandFrom;
            domainEntity.EndOfTaxYear = projectedEntity.EndOfTaxYear;
            domainEntity.BandDescription = projectedEntity.BandDescription;
        }
    }
}
