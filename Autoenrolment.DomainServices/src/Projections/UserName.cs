using System;
using SDK.DomainServices;
using SDK.DomainServices.Projections;
using SDK.DomainServices.Interfaces;

namespace Autoenrolment.DomainServices.Projections
{
	//A projected domain entity for a user name.
	public class UserName : BaseProjectedDomainEntity<UserNameIdentifier>
	{
		//Constructs a projected domain entity for a user name in the specified state.
		//Param: state	The state of this projected entity.
		public UserName(IState state)
			 : base(state)
		{
		}

		//Gets the type of the entity being projected.
		public override Type EntityType => typeof(UserNameEntity);

		/// <summary>
		/// The only projected value; it is copied by Clone and included in the hash.
		/// </summary>
		public String Name { get; set; }

		/// <summary>
		/// Clones this projected entity.
		/// </summary>
		public override Object Clone()
		{
			// The clone shares State and copies Name.
			return new UserName(State)
					 {
						 Name = Name,
					 };
		}

		//Returns a hash code for this projected entity.
		public override Int32 GetHashCode()
		{
			// The hash depends on Name alone.
			Int32 hash = 37;
			Entity.Hash(ref hash, Name);	
			return hash;
		}
	}
}
