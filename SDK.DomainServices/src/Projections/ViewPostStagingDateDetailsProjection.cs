/*
 * Holds a staging date, advice text, a wizard state string and a completion flag. Clone copies
 * them onto a new projection built from this one's State, and GetHashCode chains them through
 * Entity.Hash from a seed of 0x25.
 */
using System;
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices.Projections
{
	public class ViewPostStagingDateDetailsProjection : BaseProjectedDomainEntity<ViewPostStagingDateDetailsIdentifier>
	{
		public virtual Nullable<DateTime> TPRStagingDate { get; set; }
		public virtual string TPRAdvice { get; set; }
		/// <summary>
		/// A free string with no set of allowed values checked in this class.
		/// </summary>
		public virtual string WizardState { get; set; }
		/// <summary>
		/// A non-nullable bool, so it is false until set and always contributes a concrete value to
		/// the hash, unlike the nullable date above.
		/// </summary>
		public virtual bool AllDone { get; set; }
		
		public override Type EntityType
		{
			get { return typeof(ViewPostStagingDateDetailsEntity); }
		}
		
		/// <summary>  Create an exact duplicate ViewPostStagingDateDetails projection.</summary>
		public override object Clone()
		{			
			return new ViewPostStagingDateDetailsProjection(this.State) {TPRStagingDate = this.TPRStagingDate, TPRAdvice = this.TPRAdvice, WizardState = this.WizardState, AllDone = this.AllDone};
		}
		
		/// <summary>In addition to ignoring transient members, the string Id field will be ignored.</summary>
		public override Int32 GetHashCode()
		{
			Int32 hashCode = 0x25;
			
			Entity.Hash( ref hashCode, this.TPRStagingDate);
			Entity.Hash( ref hashCode, this.TPRAdvice);
			Entity.Hash( ref hashCode, this.WizardState);
			Entity.Hash( ref hashCode, this.AllDone);
			
			return hashCode;
		}
		
		public ViewPostStagingDateDetailsProjection(SDK.DomainServices.Interfaces.IState state) : base(state)
		{
		}
	}
}
