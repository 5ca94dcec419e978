/*
 * Maps a coinage-heading view entity to its projection as an expression tree, copying twelve
 * numbered cash headings by matching index, with the caller's state passed to the projection.
 */
using SDK.DomainServices.Interfaces;
using System;
using System.Linq.Expressions;

namespace SDK.DomainServices.Projections
{
	public class ViewCoinageHeadingProjectionMapping : BaseProjectionMapping<ViewCoinageHeadingEntity, ViewCoinageHeadingProjection>
	{
		public override Expression<Func<ViewCoinageHeadingEntity, ViewCoinageHeadingProjection>> ToProjection(IState state)
		{
			// Heading N on the projection always comes from heading N on the entity, so the order
			// of the twelve columns is kept. A thirteenth heading would need a line here as well
			// as members on both types.
			return domainEntity => new ViewCoinageHeadingProjection(state)
			{
				UID = domainEntity.UID,
				CashHeading1 = domainEntity.CashHeading1,
				CashHeading2 = domainEntity.CashHeading2,
				CashHeading3 = domainEntity.CashHeading3,
				CashHeading4 = domainEntity.CashHeading4,
				CashHeading5 = domainEntity.CashHeading5,
				CashHeading6 = domainEntity.CashHeading6,
				CashHeading7 = domainEntity.CashHeading7,
				CashHeading8 = domainEntity.CashHeading8,
				CashHeading9 = domainEntity.CashHeading9,
				CashHeading10 = domainEntity.CashHeading10,
				CashHeading11 = domainEntity.CashHeading11,
				CashHeading12 = domainEntity.CashHeading12
			};
		}

		public override void FromProjection(ViewCoinageHeadingProjection projectedEntity, ref ViewCoinageHeadingEntity domainEntity)
		{
			throw new NotImplementedException();
		}
	}

}
