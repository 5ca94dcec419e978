using System;
using SDK.DomainServices;
using SDK.DomainServices.Projections;
using SDK.DomainServices.Interfaces;

namespace Autoenrolment.DomainServices.Projections
{
	//A projected domain entity for a statutory funding.
	public class StatutoryFunding : BaseProjectedDomainEntity<StatutoryFundingIdentifier>
	{
		//Constructs a projected domain entity for a statutory funding in the specified state.
		//Param: state	The state of this projected entity.
		public StatutoryFunding(IState state)
			: base(state)
		{
		}

		//Gets the type of the entity being projected.
		public override Type EntityType => typeof(StatutoryFundingEntity);

		/// <summary>
		/// Clones this projected entity.
		/// </summary>
		public override Object Clone()
		{
			// This projection has no own properties, so a clone carries only the shared state.
			return new StatutoryFunding(State);
		}

		//Returns a hash code for this projected entity.
		public override Int32 GetHashCode()
		{
			// With no properties, every instance gets the same hash seed.
			Int32 hash = 37;
			
			return hash;
		}
	}
}
