/*
 * Holds a projected view of ViewP32StatutoryFundingEntity, keyed by
 * ViewP32StatutoryFundingIdentifier through the base class, as a set of nullable dates, month
 * numbers and amounts. Clone and GetHashCode both cover the same eleven properties, so a fresh
 * copy feeds identical values into the hash. A property added here needs a line in both methods,
 * or copies silently drop it and hashes ignore it.
 */
using SDK.DomainServices.Interfaces;
using System;

namespace SDK.DomainServices.Projections
{
	
	public class ViewP32StatutoryFundingProjection 
		: BaseProjectedDomainEntity<ViewP32StatutoryFundingIdentifier>
	{
		/// <summary>
		/// The state is only handed to the base class, and Clone passes this instance's State back
		/// in, so a copy is not built against a new one.
		/// </summary>
		public ViewP32StatutoryFundingProjection(IState state)
			: base(state)
		{ }

		public override Type EntityType
		{
			get { return typeof(ViewP32StatutoryFundingEntity); }
		}

        /// <summary>
        /// Every value here is nullable, so null means no value was projected, and Clone carries
        /// nulls over unchanged.
        /// </summary>
        public virtual System.Nullable<DateTime> EndOfTaxYear { get; set; }
        
        public virtual System.Nullable<int> TaxMonth { get; set; }
        
        public virtual System.Nullable<double> TaxFunding { get; set; }
        
        public virtual System.Nullable<double> SSPRecovered { get; set; }
        
        public virtual System.Nullable<double> SxPFundingReceived { get; set; }
        
        public virtual System.Nullable<double> TaxFundingReceived { get; set; }

        public virtual System.Nullable<double> AmountPaid { get; set; }
        
        public virtual System.Nullable<double> EmployerNIC { get; set; }
        
        public virtual System.Nullable<double> AmountDue { get; set; }
        
        public virtual System.Nullable<double> EmploymentAllowance { get; set; }
        
        public virtual System.Nullable<double> ApprenticeshipLevy { get; set; }

		/// <summary>
		/// Shallow copy: the nullable values are copied by value into a new instance built from
		/// this one's State.
		/// </summary>
		public override object Clone()
		{
			return new ViewP32StatutoryFundingProjection(this.State)
			{
                EndOfTaxYear = EndOfTaxYear,
                TaxMonth = TaxMonth,
                TaxFunding = TaxFunding,
                SSPRecovered = SSPRecovered,
                SxPFundingReceived = SxPFundingReceived,
                TaxFundingReceived = TaxFundingReceived,
                AmountPaid = AmountPaid,
                EmployerNIC = EmployerNIC,
                AmountDue = AmountDue,
                EmploymentAllowance = EmploymentAllowance,
                ApprenticeshipLevy = ApprenticeshipLevy,
			};
		}

		public override int GetHashCode()
		{
			// Starts at 37 and is updated in place by Entity.Hash once per property; State and
			// anything held by the base class take no part in the result.
			var hash = 37;
            	Entity.Hash(ref hash, EndOfTaxYear);
            	Entity.Hash(ref hash, TaxMonth);
            	Entity.Hash(ref hash, TaxFunding);
            	Entity.Hash(ref hash, SSPRecovered);
            	Entity.Hash(ref hash, SxPFundingReceived);
            	Entity.Hash(ref hash, TaxFundingReceived);
            	Entity.Hash(ref hash, AmountPaid);
            	Entity.Hash(ref hash, EmployerNIC);
            	Entity.Hash(ref hash, AmountDue);
            	Entity.Hash(ref hash, EmploymentAllowance);
            	Entity.Hash(ref hash, ApprenticeshipLevy);
			return hash;
		}
	}
}
