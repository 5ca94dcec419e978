/*
 * Converts department entities into Department projections, and copies a projection's name and
 * reference back onto an existing entity.
 */
using System;
using System.Linq.Expressions;
using SDK.CrossCutting;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;

using ImportTimesheets.DomainServices.Projections;

namespace ImportTimesheets.DomainServices.Mappings
{
	#region DepartmentMapping
	public class DepartmentMapping : BaseProjectionMapping<DepartmentEntity, Department>
	{
		/// <summary>
		/// Converts a Domain Entity to a Projected Entity
		/// </summary>
		/// <param name="state"></param>
		/// <returns></returns>
		public override Expression<Func<DepartmentEntity, Department>> ToProjection(IState state)
		{
			// Every Department built by this expression receives the same state object. UID and
			// Parent are carried over so the projection keeps its identity and owner.
			return domainEntity => new Department(state)
			{
				UID = domainEntity.UID,
				Parent = domainEntity.Parent,
				DepartmentName = domainEntity.DepartmentName,
				DepartmentReference = domainEntity.DepartmentReference
			};
		}


		/// <summary>
		/// Assigns only DepartmentName and DepartmentReference. Changing UID or Parent on the
		/// projection therefore has no effect on the entity.
		/// </summary>
		public override void FromProjection(Department projectedEntity, ref DepartmentEntity domainEntity)
		{
			domainEntity.DepartmentName = projectedEntity.DepartmentName;
			domainEntity.DepartmentReference = projectedEntity.DepartmentReference;
		}
	}
	#endregion
}
