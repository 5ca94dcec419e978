/*
 * Maps cost centre entities to CostCentre projections and copies the editable fields of a
 * projection back onto an entity.
 */
using System;
using System.Linq.Expressions;
using SDK.CrossCutting;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;

using ImportTimesheets.DomainServices.Projections;

namespace ImportTimesheets.DomainServices.Mappings
{
	#region CostCentreMapping
	public class CostCentreMapping : BaseProjectionMapping<CostCentreEntity, CostCentre>
	{
		/// <summary>
		/// Converts a Domain Entity to a Projected Entity
		/// </summary>
		/// <param name="state"></param>
		/// <returns></returns>
		public override Expression<Func<CostCentreEntity, CostCentre>> ToProjection(IState state)
		{
			// Returned as an expression tree rather than a compiled delegate, so a query provider
			// can translate it. The supplied state is handed to every projection created.
			return domainEntity => new CostCentre(state)
			{
				UID = domainEntity.UID,
				Parent = domainEntity.Parent,
				Name = domainEntity.Name,
				ShortReference = domainEntity.ShortReference
			};
		}


		/// <summary>
		/// Writes back only Name and ShortReference; the entity's UID and Parent are left as they
		/// are.
		/// </summary>
		public override void FromProjection(CostCentre projectedEntity, ref CostCentreEntity domainEntity)
		{
			domainEntity.Name = projectedEntity.Name;
			domainEntity.ShortReference = projectedEntity.ShortReference;
		}
	}
	#endregion
}
