using System;
using SDK.DomainServices;
using SDK.DomainServices.Projections;
using SDK.DomainServices.Interfaces;

namespace Autoenrolment.DomainServices.Projections
{
	//A projected domain entity for a cost centre.
	public class CostCentre : BaseProjectedDomainEntity<CostCentreIdentifier>
	{
		//Constructs a projected domain entity for a cost centre in the specified state.
		//Param: state	The state of this projected entity.
		public CostCentre(IState state)
			 : base(state)
		{
		}

		//Gets the type of the entity being projected.
		public override Type EntityType => typeof(CostCentreEntity);

		/// <summary>
		/// Name used as the group label when employees are grouped by cost centre.
		/// </summary>
		public String Name { get; set; }
		public String ShortReference { get; set; }

		/// <summary>
		/// Clones this projected entity.
		/// </summary>
		public override Object Clone()
		{
			// The clone copies Name.
			return new CostCentre(State)
			{
				Name = Name,
			};
		}

		//Returns a hash code for this projected entity.
		public override Int32 GetHashCode()
		{
			// The hash depends on Name.
			Int32 hash = 37;
			Entity.Hash(ref hash, Name);
			return hash;
		}
	}
}
