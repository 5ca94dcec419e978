/*
 * Maps ViewSelectedDepartmentsEntity to its projection in one direction only, copying UID,
 * DepartmentReference and DepartmentName unchanged into a projection built with the supplied
 * IState.
 */
using System;
using System.Linq.Expressions;
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices.Projections
{
	public class ViewSelectedDepartmentsProjectionMapping : BaseProjectionMapping<ViewSelectedDepartmentsEntity, ViewSelectedDepartmentsProjection>
	{
		public override Expression<Func<ViewSelectedDepartmentsEntity, ViewSelectedDepartmentsProjection>> ToProjection(IState state)
		{
			return domainEntity => new ViewSelectedDepartmentsProjection(state)
			{
				UID = domainEntity.UID,
				DepartmentReference = domainEntity.DepartmentReference,
				DepartmentName = domainEntity.DepartmentName,
			};
		}
		
		/// <summary>
		/// Any attempt to map a projection back to the entity throws NotSupportedException.
		/// </summary>
		public override void FromProjection(ViewSelectedDepartmentsProjection projectedEntity, ref ViewSelectedDepartmentsEntity domainEntity)
		{
			throw new NotSupportedException();
		}
	}
}
