/*
 * Holds the registration, make, model and colour of a car as four strings. Clone builds a new
 * projection from this one's State and copies all four, and GetHashCode passes them in that order
 * through Entity.Hash, starting from 0x25.
 */
using System;
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices.Projections
{
	public class ViewPersonalCarsProjection : BaseProjectedDomainEntity<ViewPersonalCarsIdentifier>
	{
		public virtual string Registration { get; set; }
		public virtual string Make { get; set; }
		public virtual string Model { get; set; }
		public virtual string Colour { get; set; }
		
		public override Type EntityType
		{
			get { return typeof(ViewPersonalCarsEntity); }
		}
		
		/// <summary>  Create an exact duplicate ViewPersonalCars projection.</summary>
		public override object Clone()
		{			
			// All four strings are copied by assignment. Because strings are immutable, later
			// changes to either object do not affect the other.
			return new ViewPersonalCarsProjection(this.State) {Registration = this.Registration, Make = this.Make, Model = this.Model, Colour = this.Colour};
		}
		
		/// <summary>In addition to ignoring transient members, the string Id field will be ignored.</summary>
		public override Int32 GetHashCode()
		{
			Int32 hashCode = 0x25;
			
			// A null string is still passed to Entity.Hash, so an unset property still takes part
			// in the chain.
			Entity.Hash( ref hashCode, this.Registration);
			Entity.Hash( ref hashCode, this.Make);
			Entity.Hash( ref hashCode, this.Model);
			Entity.Hash( ref hashCode, this.Colour);
			
			return hashCode;
		}
		
		public ViewPersonalCarsProjection(SDK.DomainServices.Interfaces.IState state) : base(state)
		{
		}
	}
}
