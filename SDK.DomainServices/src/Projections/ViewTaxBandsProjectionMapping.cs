/*
 * Maps ViewTaxBandsEntity to ViewTaxBandsProjection in one direction only. It uses an expression
 * tree, so the copy can run inside a query or after Compile. FromProjection throws.
 */
using System;
using System.Linq.Expressions;
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices.Projections
{
	public class ViewTaxBandsProjectionMapping : BaseProjectionMapping<ViewTaxBandsEntity, ViewTaxBandsProjection>
	{
		public override Expression<Func<ViewTaxBandsEntity, ViewTaxBandsProjection>> ToProjection(IState state)
		{
			// The England, Wales, Scotland and NorthernIreland properties are copied separately. A
			// band's setting for each is carried exactly as the entity stores it, alongside its
			// BandFrom/BandTo range and SequenceID.
			return domainEntity => new ViewTaxBandsProjection(state)
			{
				UID = domainEntity.UID,
				TaxBandReference = domainEntity.TaxBandReference,
				BandFrom = domainEntity.BandFrom,
				BandTo = domainEntity.BandTo,
				TaxBand = domainEntity.TaxBand,
				Perc = domainEntity.Perc,
				BRBandFlag = domainEntity.BRBandFlag,
				EndOfTaxYear = domainEntity.EndOfTaxYear,
				ValidFrom = domainEntity.ValidFrom,
				SequenceID = domainEntity.SequenceID,
				England = domainEntity.England,
				Wales = domainEntity.Wales,
				Scotland = domainEntity.Scotland,
				NorthernIreland = domainEntity.NorthernIreland,
			};
		}
		
		public override void FromProjection(ViewTaxBandsProjection projectedEntity, ref ViewTaxBandsEntity domainEntity)
		{
			throw new NotSupportedException();
		}
	}
}
