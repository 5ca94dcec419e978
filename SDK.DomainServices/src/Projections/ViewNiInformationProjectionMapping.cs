/*
 * Projects NI information rows for reading: the ToProjection expression copies each field with the
 * caller's IState attached, and FromProjection rejects writes. Each row pairs a category reference
 * and BandIndex with that band's rates and bounds.
 */
using System;
using System.Linq.Expressions;
using SDK.CrossCutting;
using SDK.DomainServices.Interfaces;
using SDK.DomainServices.Projections;

namespace SDK.DomainServices.Projections
{
    public class ViewNiInformationProjectionMapping : BaseProjectionMapping<ViewNiInformationEntity, ViewNiInformationProjection>
    {
        public override Expression<Func<ViewNiInformationEntity, ViewNiInformationProjection>> ToProjection(IState state)
        {
            // EmployerRate, EmployeeRate, BandFrom, BandTo and BandWidth are copied without
            // calculation, so no contribution is worked out here and BandWidth is not checked
            // against the bounds. ValidFrom and EndOfTaxYear are likewise passed through with no
            // date filtering.
            return domainEntity =>
                new ViewNiInformationProjection(state) {
                    UID = domainEntity.UID,
                    NICatReference = domainEntity.NICatReference,
                    BandIndex = domainEntity.BandIndex,
                    EmployerRate = domainEntity.EmployerRate,
                    EmployeeRate = domainEntity.EmployeeRate,
                    NICategory = domainEntity.NICategory,
                    ConOutFlag = domainEntity.ConOutFlag,
                    CategoryDescription = domainEntity.CategoryDescription,
                    CompareCat = domainEntity.CompareCat,
                    COMP = domainEntity.COMP,
                    COSR = domainEntity.COSR,
                    BandDescription = domainEntity.BandDescription,
                    BandFrom = domainEntity.BandFrom,
                    BandTo = domainEntity.BandTo,
                    BandWidth = domainEntity.BandWidth,
                    EndOfTaxYear = domainEntity.EndOfTaxYear,
                    ValidFrom = domainEntity.ValidFrom,
                };
        }

        /// <summary>
        /// The view is read-only, so a projection is never written back onto the entity.
        /// </summary>
        public override void FromProjection(ViewNiInformationProjection projectedEntity, ref ViewNiInformationEntity domainEntity)
        {
            // Always throws, so NI rows cannot be edited through this mapping.
            throw new NotSupportedException();
        }
    }
}
