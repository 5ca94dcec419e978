/*
 * Maps the date-parameters entity one way into its projection, copying the process date, tax week
 * and month, and tax-year bounds unchanged by name. Writing a projection back always throws.
 */
using System;
using System.Linq.Expressions;
using SDK.DomainServices.Interfaces;


namespace SDK.DomainServices.Projections
{
/// <summary>
/// Projection mapping for ViewDateParameters.
/// </summary>
    public class ViewDateParametersProjectionMapping : BaseProjectionMapping<ViewDateParametersEntity, ViewDateParametersProjection>
    {
        #region Overrides of BaseProjectionMapping<T,T2>

        public override Expression<Func<ViewDateParametersEntity, ViewDateParametersProjection>> ToProjection(IState state)
        {
            // The constructor runs with state before the initializer, so any value it gives these
            // six properties is overwritten. Properties not listed keep whatever the constructor
            // set.
            return domainEntity => new ViewDateParametersProjection(state) 
            {
                UID = domainEntity.UID,
                ProcessDate = domainEntity.ProcessDate,
                TaxWeek = domainEntity.TaxWeek,
                TaxMonth = domainEntity.TaxMonth,
                StartOfTaxYear = domainEntity.StartOfTaxYear,
                EndOfTaxYear = domainEntity.EndOfTaxYear

            };
        }

        #endregion

        /// <summary>
        /// The view is read-only, so a projection is never written back onto the entity.
        /// </summary>
        public override void FromProjection(ViewDateParametersProjection projectedEntity, ref ViewDateParametersEntity domainEntity)
        {
            // The ref entity is left untouched because the throw comes first.
            throw new NotSupportedException();
        }
    }

}
