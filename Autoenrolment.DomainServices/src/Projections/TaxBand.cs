/*
 * Holds a tax band: optional lower and upper limits, a rate held as Perc, a BRBandFlag and the tax
 * year end. Clone copies these property by property onto a new instance on the same State, and the
 * hash covers the same five properties.
 */
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using SDK.DomainServices.Projections;
using System;
using Autoenrolment.DomainServices.Interfaces;
using Autoenrolment.DomainServices.Interfaces.DataProxies;

namespace Autoenrolment.DomainServices.Projections
{
	[EntityDefinition("AE_TaxBand")]
	public class TaxBand : BaseProjectedDomainEntity<TaxBandIdentifier> 
	{

        public TaxBand(IState state) : base(state)
            {
            }

        public override Type EntityType { get { return typeof(TaxBandEntity); } }

        public double? BandFrom { get; set; }

        public double? BandTo { get; set; }

        public double Perc { get; set; }

        public bool BRBandFlag { get; set; }

        public DateTime EndOfTaxYear { get; set; }

        public override object Clone()
        {
            // All five properties are value types, so the copy shares only State with the source.
            return new TaxBand(State)
            {
                BandFrom = this.BandFrom,
                BandTo = this.BandTo,
                Perc = this.Perc,
                BRBandFlag = this.BRBandFlag,
                EndOfTaxYear = this.EndOfTaxYear,
            };
        }

        public override int GetHashCode()
        {
            // Seeded with 37 and covering the five properties that Clone copies.
            var hash = 37;
            Entity.Hash(ref hash, BandFrom = BandFrom);
            Entity.Hash(ref hash, BandTo);
            Entity.Hash(ref hash, Perc);
            Entity.Hash(ref hash, BRBandFlag);
            Entity.Hash(ref hash, EndOfTaxYear);
            return hash;
        }
        	
	}
}
