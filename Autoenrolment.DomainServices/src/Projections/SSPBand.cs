/*
 * Holds an SSP band: band id, rate and from/to limits for the current year, the same four values
 * for the previous year, and the tax year end. Clone copies all nine properties onto a new
 * instance on the same State. GetHashCode folds the same nine, so a copy hashes like its source.
 */
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using SDK.DomainServices.Projections;
using System;
using Autoenrolment.DomainServices.Interfaces;
using Autoenrolment.DomainServices.Interfaces.DataProxies;

namespace Autoenrolment.DomainServices.Projections
{
	[EntityDefinition("AE_SSPBand")]
	public class SSPBand : BaseProjectedDomainEntity<SSPBandIdentifier> 
	{

        public SSPBand(IState state) : base(state)
            {
            }

        public override Type EntityType { get { return typeof(SSPBandEntity); } }

        public double SSPBandId { get; set; }

        public double SSPRate { get; set; }

        public double? SSPFrom { get; set; }

        public double? SSPTo { get; set; }

        public double? SSPBandPrvYr { get; set; }

        public double? SSPRatePrvYr { get; set; }

        public double? SSPFromPrvYr { get; set; }

        public double? SSPToPrvYr { get; set; }

        public DateTime EndOfTaxYear { get; set; }

        public override object Clone()
        {
            // Every property is a value type, so the new instance shares nothing but State with
            // the source.
            return new SSPBand(State)
            {
                SSPBandId = this.SSPBandId,
                SSPRate = this.SSPRate,
                SSPFrom = this.SSPFrom,
                SSPTo = this.SSPTo,
                SSPBandPrvYr = this.SSPBandPrvYr,
                SSPRatePrvYr = this.SSPRatePrvYr,
                SSPFromPrvYr = this.SSPFromPrvYr,
                SSPToPrvYr = this.SSPToPrvYr,
                EndOfTaxYear = this.EndOfTaxYear,
            };
        }

        public override int GetHashCode()
        {
            // Seeded with 37 over all nine properties, so EndOfTaxYear feeds the hash alongside
            // the rates and limits.
            var hash = 37;
            Entity.Hash(ref hash, SSPBandId);
            Entity.Hash(ref hash, SSPRate);
            Entity.Hash(ref hash, SSPFrom);
            Entity.Hash(ref hash, SSPTo);
            Entity.Hash(ref hash, SSPBandPrvYr);
            Entity.Hash(ref hash, SSPRatePrvYr);
            Entity.Hash(ref hash, SSPFromPrvYr);
            Entity.Hash(ref hash, SSPToPrvYr);
            Entity.Hash(ref hash, EndOfTaxYear);
            return hash;
        }
        	
	}
}
