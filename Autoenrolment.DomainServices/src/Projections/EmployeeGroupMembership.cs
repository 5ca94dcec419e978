using System;
using SDK.CrossCutting;
using SDK.DomainServices;
using SDK.DomainServices.Projections;
using SDK.DomainServices.Interfaces;

namespace Autoenrolment.DomainServices.Projections
{
	//A projected domain entity for a employee group membership.
	public class EmployeeGroupMembership : BaseProjectedDomainEntity<EmployeeGroupMembershipIdentifier>
	{
		//Constructs a projected domain entity for a employee group membership in the specified state.
		//Param: state	The state of this projected entity.
		public EmployeeGroupMembership(IState state)
			 : base(state)
		{
		}

		//Gets the type of the entity being projected.
		public override Type EntityType => typeof(EmployeeGroupMembershipEntity);

		/// <summary>
		/// Both identifiers must implement ICloneable, since Clone casts them directly.
		/// </summary>
		public IIdentifier EmployeeID { get; set; }
		public IIdentifier GroupID { get; set; }

		/// <summary>
		/// Clones this projected entity.
		/// </summary>
		public override Object Clone()
		{
			// The clone copies each identifier, and a null or non-cloneable identifier makes the
			// casts here throw.
			return new EmployeeGroupMembership(State)
			{
				EmployeeID = (IIdentifier)((ICloneable)EmployeeID).Clone(),
				GroupID = (IIdentifier)((ICloneable)GroupID).Clone(),
			};
		}

		//Returns a hash code for this projected entity.
		public override Int32 GetHashCode()
		{
			// The hash covers both ends of the membership, so swapping groups changes it.
			Int32 hash = 37;
			Entity.Hash(ref hash, EmployeeID);
			Entity.Hash(ref hash, GroupID);
			return hash;
		}
	}
}
