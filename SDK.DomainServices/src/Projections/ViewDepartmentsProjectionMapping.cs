using System;
using System.Linq.Expressions;
using SDK.DomainServices.Interfaces;


namespace SDK.DomainServices.Projections
{
/// <summary>
/// Projection mapping for ViewDepartments.
/// </summary>
    public class ViewDepartmentsProjectionMapping : BaseProjectionMapping<ViewDepartmentsEntity, ViewDepartmentsProjection>
    {
        #region Overrides of BaseProjectionMapping<T,T2>

        /// <summary>
        /// Copies the reference and name only. Nothing here enforces uniqueness of
        /// DepartmentReference or rejects an empty name; that is left to the stored data.
        /// </summary>
        public override Expression<Func<ViewDepartmentsEntity, ViewDepartmentsProjection>> ToProjection(IState state)
        {
            // The constructor takes the caller's state before the three members are set.
            return domainEntity => new ViewDepartmentsProjection(state) 
            {
                UID = domainEntity.UID,
                DepartmentReference = domainEntity.DepartmentReference,
                DepartmentName = domainEntity.DepartmentName

            };
        }

        #endregion

        /// <summary>
        /// The view is read-only, so a projection is never written back onto the entity.
        /// </summary>
        public override void FromProjection(ViewDepartmentsProjection projectedEntity, ref ViewDepartmentsEntity domainEntity)
        {
            throw new NotSupportedException();
        }
    }

}
