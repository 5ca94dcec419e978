using System;
using SDK.DomainServices;
using SDK.DomainServices.Projections;
using SDK.DomainServices.Interfaces;

namespace Autoenrolment.DomainServices.Projections
{
	//A projected domain entity for a NI band.
	public class NIBand : BaseProjectedDomainEntity<NIBandIdentifier>
	{
		//Constructs a projected domain entity for a NI band in the specified state.
		//Param: state	The state of this projected entity.
		public NIBand(IState state)
			: base(state)
		{
		}

		//Gets the type of the entity being projected.
		public override Type EntityType => typeof(NIBandEntity);

		/// <summary>
		/// Lower bound of the band. EndOfTaxYear ties the band to the tax year it applies in.
		/// </summary>
		public Double BandFrom { get; set; }

		/// <summary>
		/// Gets or sets the to, which defines the end of the band
		/// </summary>
		public DateTime EndOfTaxYear { get; set; }

		/// <summary>
		/// See property to <see cref="EndOfTaxYear">EndOfTaxYear</see>
		/// </summary>
		public virtual String BandDescription { get; set; }

		/// <summary>
		/// Clones this projected entity.
		/// </summary>
		public override Object Clone()
		{
			// The clone copies the bound, the tax-year end and the description.
			return new NIBand(State)
			       {
				       BandFrom = BandFrom,
				       EndOfTaxYear = EndOfTaxYear,
				       BandDescription = BandDescription,
			       };
		}
		
		//Returns a hash code for this projected entity.
		public override Int32 GetHashCode()
		{
			// The hash covers the same three values that Clone copies.
			Int32 hash = 37;
			Entity.Hash(ref hash, BandFrom);
			Entity.Hash(ref hash, EndOfTaxYear);
			Entity.Hash(ref hash, BandDescription);
			return hash;
		}
	}
}
