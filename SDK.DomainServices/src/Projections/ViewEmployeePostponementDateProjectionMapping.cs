/*
 * Gives an expression that builds a projection holding a caller-supplied state plus the entity's
 * UID and PostponementExpiryDate; mapping back to the entity throws.
 */
#region Using

using System.Linq.Expressions;

using SDK.DomainServices.Projections;
using SDK.DomainServices.Interfaces;
using System;

#endregion


namespace SDK.DomainServices.Projections
{
	//Code Generated
	public	class		ViewEmployeePostponementDateProjectionMapping		:	BaseProjectionMapping<ViewEmployeePostponementDateEntity, ViewEmployeePostponementDateProjection>
	{
		override public System.Linq.Expressions.Expression<Func<ViewEmployeePostponementDateEntity, ViewEmployeePostponementDateProjection>> ToProjection(IState state)
		{
			// Both values are copied unchanged, and no other entity member reaches the projection.
			return domainEntity => new ViewEmployeePostponementDateProjection(state)
			{
				 UID = domainEntity.UID,
				 PostponementExpiryDate = domainEntity.PostponementExpiryDate 
			};
		}

		override public void FromProjection(ViewEmployeePostponementDateProjection projectedEntity, ref ViewEmployeePostponementDateEntity domainEntity)
		{
			throw new NotImplementedException();
		}
	}
}
