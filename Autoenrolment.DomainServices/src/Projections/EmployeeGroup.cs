using System;
using SDK.DomainServices;
using SDK.DomainServices.Projections;
using SDK.DomainServices.Interfaces;

namespace Autoenrolment.DomainServices.Projections
{
	//A projected domain entity for a employee group.
	public class EmployeeGroup : BaseProjectedDomainEntity<EmployeeGroupIdentifier>
	{
		//Constructs a projected domain entity for a employee group in the specified state.
		//Param: state	The state of this projected entity.
		public EmployeeGroup(IState state)
			 : base(state)
		{
		}

		//Gets the type of the entity being projected.
		public override Type EntityType => typeof(EmployeeGroupEntity);

		/// <summary>
		/// The only projected value; it is copied by Clone and included in the hash.
		/// </summary>
		public String Description { get; set; }

		/// <summary>
		/// Clones this projected entity.
		/// </summary>
		public override Object Clone()
		{
			// The clone shares State and copies Description by reference.
			return new EmployeeGroup(State)
			{
				Description = Description,
			};
		}

		//Returns a hash code for this projected entity.
		public override Int32 GetHashCode()
		{
			Int32 hash = 37;
			Entity.Hash(ref hash, Description);

			return hash;
		}
	}
}
