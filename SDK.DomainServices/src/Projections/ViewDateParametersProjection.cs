using System;
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices.Projections
{
    /// <summary>
    /// Projection onto the entity ViewDateParametersEntity
    /// </summary>
    public class ViewDateParametersProjection : BaseProjectedDomainEntity<ViewDateParametersIdentifier>
    {
		public ViewDateParametersProjection(IState state) : base(state) {}
	
		/// <summary>
		///  Gets the type of the entity being projected onto
		/// </summary>
		public override Type EntityType { get { return typeof(ViewDateParametersEntity); } }
		
		/// <summary>
		///  Gets a copy of the entity
		/// </summary>
		public override object Clone()
		{
			// The copy shares the same State instance; each of the five properties must be listed
			// here or the clone drops it.
			return new ViewDateParametersProjection(this.State) {
				ProcessDate = ProcessDate, TaxWeek = TaxWeek, TaxMonth = TaxMonth, StartOfTaxYear = StartOfTaxYear, EndOfTaxYear = EndOfTaxYear
			};
		}

		public override int GetHashCode()
		{
 			// Hashes all five properties in a fixed order from a seed of 37, so any reordering
 			// changes the result.
 			int result = 37;
			Hash(ref result, ProcessDate);
			Hash(ref result, TaxWeek);
			Hash(ref result, TaxMonth);
			Hash(ref result, StartOfTaxYear);
			Hash(ref result, EndOfTaxYear);
			return result;
		}
		public virtual DateTime? ProcessDate { get; set; }
		public virtual Int16? TaxWeek { get; set; }
		public virtual Int16? TaxMonth { get; set; }
		public virtual DateTime? StartOfTaxYear { get; set; }
		public virtual DateTime? EndOfTaxYear { get; set; }
    }
}
