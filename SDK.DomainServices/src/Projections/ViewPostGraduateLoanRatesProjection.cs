/*
 * Holds a tax-year end date, a valid-from date, a threshold and a rate, all nullable. Clone copies
 * the four values onto a new projection built from this one's State. GetHashCode feeds the same
 * four, in order, through Entity.Hash, starting from 0x25.
 */
using System;
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices.Projections
{
	public class ViewPostGraduateLoanRatesProjection : BaseProjectedDomainEntity<ViewPostGraduateLoanRatesIdentifier>
	{
		/// <summary>
		/// Both dates are nullable. This class does not check how the valid-from date relates to
		/// the end of the tax year.
		/// </summary>
		public virtual Nullable<DateTime> EndOfTaxYear { get; set; }
		public virtual Nullable<DateTime> ValidFrom { get; set; }
		/// <summary>
		/// Threshold and rate are nullable doubles with no range checks here. A null is kept apart
		/// from zero for both the copy and the hash.
		/// </summary>
		public virtual Nullable<double> PGLRThreshold { get; set; }
		public virtual Nullable<double> PGLRRate { get; set; }
		
		public override Type EntityType
		{
			get { return typeof(ViewPostGraduateLoanRatesEntity); }
		}
		
		/// <summary>  Create an exact duplicate ViewPostGraduateLoanRates projection.</summary>
		public override object Clone()
		{			
			return new ViewPostGraduateLoanRatesProjection(this.State) {EndOfTaxYear = this.EndOfTaxYear, ValidFrom = this.ValidFrom, PGLRThreshold = this.PGLRThreshold, PGLRRate = this.PGLRRate};
		}
		
		/// <summary>In addition to ignoring transient members, the string Id field will be ignored.</summary>
		public override Int32 GetHashCode()
		{
			Int32 hashCode = 0x25;
			
			Entity.Hash( ref hashCode, this.EndOfTaxYear);
			Entity.Hash( ref hashCode, this.ValidFrom);
			Entity.Hash( ref hashCode, this.PGLRThreshold);
			Entity.Hash( ref hashCode, this.PGLRRate);
			
			return hashCode;
		}
		
		public ViewPostGraduateLoanRatesProjection(SDK.DomainServices.Interfaces.IState state) : base(state)
		{
		}
	}
}
