/*
 * Maps ViewEmployeeAeInformationGiven entities one way into projections, copying the information
 * type and the given, due and scheme start dates unchanged. The reverse direction always throws.
 */
using System;
using System.Linq.Expressions;
using SDK.DomainServices.Interfaces;


namespace SDK.DomainServices.Projections
{
/// <summary>
/// Projection mapping for ViewEmployeeAeInformationGiven.
/// </summary>
    public class ViewEmployeeAeInformationGivenProjectionMapping : BaseProjectionMapping<ViewEmployeeAeInformationGivenEntity, ViewEmployeeAeInformationGivenProjection>
    {
        #region Overrides of BaseProjectionMapping<T,T2>

        /// <summary>
        /// Callers receive an expression, not a delegate, so it can be composed into a query or
        /// compiled. If it is compiled and run on a null entity, it throws at the first member
        /// read.
        /// </summary>
        public override Expression<Func<ViewEmployeeAeInformationGivenEntity, ViewEmployeeAeInformationGivenProjection>> ToProjection(IState state)
        {
            return domainEntity => new ViewEmployeeAeInformationGivenProjection(state) 
            {
                UID = domainEntity.UID,
                InformationType = domainEntity.InformationType,
                DateGiven = domainEntity.DateGiven,
                DateDue = domainEntity.DateDue,
                SchemeStartDate = domainEntity.SchemeStartDate

            };
        }

        #endregion

        /// <summary>
        /// The view is read-only, so a projection is never written back onto the entity.
        /// </summary>
        public override void FromProjection(ViewEmployeeAeInformationGivenProjection projectedEntity, ref ViewEmployeeAeInformationGivenEntity domainEntity)
        {
            // Nothing is written to the ref entity before this throw.
            throw new NotSupportedException();
        }
    }

}
