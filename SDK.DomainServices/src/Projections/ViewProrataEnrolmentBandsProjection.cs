/*
 * Holds pay period and frequency strings, pro-rata and annual threshold and trigger amounts, and
 * the tax-year end and valid-from dates. Clone copies all eight properties onto a new projection
 * built from this one's State. GetHashCode chains the same eight through Entity.Hash from a seed
 * of 0x25.
 */
using System;
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices.Projections
{
	public class ViewProrataEnrolmentBandsProjection : BaseProjectedDomainEntity<ViewProrataEnrolmentBandsIdentifier>
	{
		public virtual string PayPeriod { get; set; }
		public virtual string Frequency { get; set; }
		/// <summary>
		/// The pro-rata and annual amounts are four independent nullable doubles. This class does
		/// not derive one from the other or check that a threshold lies below its trigger.
		/// </summary>
		public virtual Nullable<double> ProRataLowerThreshold { get; set; }
		public virtual Nullable<double> ProRataEarningsTrigger { get; set; }
		public virtual Nullable<double> AnnualThreshold { get; set; }
		public virtual Nullable<double> AnnualEarningsTrigger { get; set; }
		public virtual Nullable<DateTime> EndOfTaxYear { get; set; }
		public virtual Nullable<DateTime> ValidFrom { get; set; }
		
		public override Type EntityType
		{
			get { return typeof(ViewProrataEnrolmentBandsEntity); }
		}
		
		/// <summary>  Create an exact duplicate ViewProrataEnrolmentBands projection.</summary>
		public override object Clone()
		{			
			// Copies all eight properties by assignment. The strings are immutable and the rest
			// are nullable value types, so the clone is independent of this instance for these
			// members.
			return new ViewProrataEnrolmentBandsProjection(this.State) {PayPeriod = this.PayPeriod, Frequency = this.Frequency, ProRataLowerThreshold = this.ProRataLowerThreshold, ProRataEarningsTrigger = this.ProRataEarningsTrigger, AnnualThreshold = this.AnnualThreshold, AnnualEarningsTrigger = this.AnnualEarningsTrigger, EndOfTaxYear = this.EndOfTaxYear, ValidFrom = this.ValidFrom};
		}
		
		/// <summary>In addition to ignoring transient members, the string Id field will be ignored.</summary>
		public override Int32 GetHashCode()
		{
			// Each Entity.Hash call receives the running value by reference and passes it on to
			// the next, so the eight calls form one chain in declaration order.
			Int32 hashCode = 0x25;
			
			Entity.Hash( ref hashCode, this.PayPeriod);
			Entity.Hash( ref hashCode, this.Frequency);
			Entity.Hash( ref hashCode, this.ProRataLowerThreshold);
			Entity.Hash( ref hashCode, this.ProRataEarningsTrigger);
			Entity.Hash( ref hashCode, this.AnnualThreshold);
			Entity.Hash( ref hashCode, this.AnnualEarningsTrigger);
			Entity.Hash( ref hashCode, this.EndOfTaxYear);
			Entity.Hash( ref hashCode, this.ValidFrom);
			
			return hashCode;
		}
		
		public ViewProrataEnrolmentBandsProjection(SDK.DomainServices.Interfaces.IState state) : base(state)
		{
		}
	}
}
