/*
 * Holds one period's set of nullable amounts, together with the tax year start, the month and a
 * date range. Callers fill the properties directly. Clone creates a new instance from the same
 * State and copies every property through an object initializer. GetHashCode starts at 37 and
 * hands each property, in declaration order, to the inherited Hash helper through a ref variable.
 * Totals such as NetTax and TotalDue are stored like any other field and are never recomputed from
 * their parts.
 */
namespace SDK.DomainServices.Projections
{
    using SDK.DomainServices.Interfaces;
    using System;
    
    /// <summary>
    /// Every property is a Nullable value type, so an unset field reads as null rather than as zero
    /// or DateTime.MinValue.
    /// </summary>
    public class ViewP32Projection : BaseProjectedDomainEntity<ViewP32Identifier>
    {
        /// <summary>
        /// The State goes straight to the base constructor. This constructor assigns no properties
        /// itself.
        /// </summary>
        public ViewP32Projection(IState state) : base(state)
        {
        }
        
        public override Type EntityType
        {
            // Reports ViewP32Entity, not this projection type.
            get { return typeof(ViewP32Entity); }
        }

        public override Object Clone()
        {
            // The constructor runs first, then the initializer copies all forty-two properties.
            // Each is a Nullable value type, so the copy holds its own values. The result must be
            // cast back from Object.
            return new ViewP32Projection(this.State)
            {
                    TaxYearStart =  this.TaxYearStart
                    , TaxMonth =  this.TaxMonth
                    , DateFrom =  this.DateFrom
                    , DateTo =  this.DateTo
                    , EndOfTaxYear =  this.EndOfTaxYear
                    , TotalNIC =  this.TotalNIC
                    , EmployeeRebate =  this.EmployeeRebate
                    , EmployerRebate =  this.EmployerRebate
                    , TotalTax =  this.TotalTax
                    , TaxRefundWithheld =  this.TaxRefundWithheld
                    , PaidTaxRefundWithheld =  this.PaidTaxRefundWithheld
                    , SSPPaid =  this.SSPPaid
                    , SMPPaid =  this.SMPPaid
                    , SPPPaid =  this.SPPPaid
                    , ShPPPaid =  this.ShPPPaid
                    , SAPPaid =  this.SAPPaid
                    , SMPRecovered =  this.SMPRecovered
                    , SPPRecovered =  this.SPPRecovered
                    , ShPPRecovered =  this.ShPPRecovered
                    , SAPRecovered =  this.SAPRecovered
                    , SMPCompensation =  this.SMPCompensation
                    , SPPCompensation =  this.SPPCompensation
                    , ShPPCompensation =  this.ShPPCompensation
                    , SAPCompensation =  this.SAPCompensation
                    , StudentLoanPaid =  this.StudentLoanPaid
                    , PostgraduateLoanPaid =  this.PostgraduateLoanPaid
                    , TotalDeductions =  this.TotalDeductions
                    , NetNIC =  this.NetNIC
                    , NetTax =  this.NetTax
                    , TotalDue =  this.TotalDue
                    , SSPThresholdPercentage =  this.SSPThresholdPercentage
                    , StatutoryCompensation =  this.StatutoryCompensation
                    , TaxCredits =  this.TaxCredits
                    , NICHolRecovered =  this.NICHolRecovered
                    , SxPFundingReceived =  this.SxPFundingReceived
                    , TaxRefundReceived =  this.TaxRefundReceived
                    , TaxCreditFunding =  this.TaxCreditFunding
                    , EmployerNIC =  this.EmployerNIC
                    , AmountDue =  this.AmountDue
                    , EmploymentAllowance =  this.EmploymentAllowance
                    , SSPRecovered =  this.SSPRecovered
                    , ApprenticeshipLevy =  this.ApprenticeshipLevy
            };
        }

        public override Int32 GetHashCode()
        {
             // base.GetHashCode is not called, so State does not affect the result.
             Int32 hash = 37;
                                // Hash receives the running value by ref. The order here mirrors
                                // Clone, so a clone passes identical values in identical order.
                                Hash( ref hash, this.TaxYearStart);
                 Hash( ref hash, this.TaxMonth);
                 Hash( ref hash, this.DateFrom);
                 Hash( ref hash, this.DateTo);
                 Hash( ref hash, this.EndOfTaxYear);
                 Hash( ref hash, this.TotalNIC);
                 Hash( ref hash, this.EmployeeRebate);
                 Hash( ref hash, this.EmployerRebate);
                 Hash( ref hash, this.TotalTax);
                 Hash( ref hash, this.TaxRefundWithheld);
                 Hash( ref hash, this.PaidTaxRefundWithheld);
                 Hash( ref hash, this.SSPPaid);
                 Hash( ref hash, this.SMPPaid);
                 Hash( ref hash, this.SPPPaid);
                 Hash( ref hash, this.ShPPPaid);
                 Hash( ref hash, this.SAPPaid);
                 Hash( ref hash, this.SMPRecovered);
                 Hash( ref hash, this.SPPRecovered);
                 Hash( ref hash, this.ShPPRecovered);
                 Hash( ref hash, this.SAPRecovered);
                 Hash( ref hash, this.SMPCompensation);
                 Hash( ref hash, this.SPPCompensation);
                 Hash( ref hash, this.ShPPCompensation);
                 Hash( ref hash, this.SAPCompensation);
                 Hash( ref hash, this.StudentLoanPaid);
                 Hash( ref hash, this.PostgraduateLoanPaid);
                 Hash( ref hash, this.TotalDeductions);
                 Hash( ref hash, this.NetNIC);
                 Hash( ref hash, this.NetTax);
                 Hash( ref hash, this.TotalDue);
                 Hash( ref hash, this.SSPThresholdPercentage);
                 Hash( ref hash, this.StatutoryCompensation);
                 Hash( ref hash, this.TaxCredits);
                 Hash( ref hash, this.NICHolRecovered);
                 Hash( ref hash, this.SxPFundingReceived);
                 Hash( ref hash, this.TaxRefundReceived);
                 Hash( ref hash, this.TaxCreditFunding);
                 Hash( ref hash, this.EmployerNIC);
                 Hash( ref hash, this.AmountDue);
                 Hash( ref hash, this.EmploymentAllowance);
                 Hash( ref hash, this.SSPRecovered);
                 Hash( ref hash, this.ApprenticeshipLevy);
            return hash;
        }                        public virtual System.Nullable<System.Int16> TaxYearStart { get; set; }
        /// <summary>
        /// TaxMonth is Int16? here but Int32? in ViewP32StatutoryFunding2Projection, so copying
        /// between the two needs a cast in one direction.
        /// </summary>
        public virtual System.Nullable<System.Int16> TaxMonth { get; set; }
        /// <summary>
        /// DateFrom, DateTo and EndOfTaxYear are independent. Nothing checks that DateFrom precedes
        /// DateTo.
        /// </summary>
        public virtual System.Nullable<System.DateTime> DateFrom { get; set; }
        public virtual System.Nullable<System.DateTime> DateTo { get; set; }
        public virtual System.Nullable<System.DateTime> EndOfTaxYear { get; set; }
        /// <summary>
        /// All amounts are Double?, so null and 0.0 are different states for every field below.
        /// </summary>
        public virtual System.Nullable<System.Double> TotalNIC { get; set; }
        public virtual System.Nullable<System.Double> EmployeeRebate { get; set; }
        public virtual System.Nullable<System.Double> EmployerRebate { get; set; }
        public virtual System.Nullable<System.Double> TotalTax { get; set; }
        public virtual System.Nullable<System.Double> TaxRefundWithheld { get; set; }
        public virtual System.Nullable<System.Double> PaidTaxRefundWithheld { get; set; }
        public virtual System.Nullable<System.Double> SSPPaid { get; set; }
        /// <summary>
        /// The paid, recovered and compensation amounts are separate properties per kind. A new
        /// kind needs its own entries in Clone and GetHashCode.
        /// </summary>
        public virtual System.Nullable<System.Double> SMPPaid { get; set; }
        public virtual System.Nullable<System.Double> SPPPaid { get; set; }
        public virtual System.Nullable<System.Double> ShPPPaid { get; set; }
        public virtual System.Nullable<System.Double> SAPPaid { get; set; }
        public virtual System.Nullable<System.Double> SMPRecovered { get; set; }
        public virtual System.Nullable<System.Double> SPPRecovered { get; set; }
        public virtual System.Nullable<System.Double> ShPPRecovered { get; set; }
        public virtual System.Nullable<System.Double> SAPRecovered { get; set; }
        public virtual System.Nullable<System.Double> SMPCompensation { get; set; }
        public virtual System.Nullable<System.Double> SPPCompensation { get; set; }
        public virtual System.Nullable<System.Double> ShPPCompensation { get; set; }
        public virtual System.Nullable<System.Double> SAPCompensation { get; set; }
        public virtual System.Nullable<System.Double> StudentLoanPaid { get; set; }
        public virtual System.Nullable<System.Double> PostgraduateLoanPaid { get; set; }
        /// <summary>
        /// TotalDeductions, NetNIC, NetTax and TotalDue are plain auto-properties. They can
        /// disagree with the amounts they appear to summarise if only some fields are updated.
        /// </summary>
        public virtual System.Nullable<System.Double> TotalDeductions { get; set; }
        public virtual System.Nullable<System.Double> NetNIC { get; set; }
        public virtual System.Nullable<System.Double> NetTax { get; set; }
        public virtual System.Nullable<System.Double> TotalDue { get; set; }
        /// <summary>
        /// SSPThresholdPercentage is an unchecked Double?, with no range enforced.
        /// </summary>
        public virtual System.Nullable<System.Double> SSPThresholdPercentage { get; set; }
        public virtual System.Nullable<System.Double> StatutoryCompensation { get; set; }
        public virtual System.Nullable<System.Double> TaxCredits { get; set; }
        public virtual System.Nullable<System.Double> NICHolRecovered { get; set; }
        public virtual System.Nullable<System.Double> SxPFundingReceived { get; set; }
        public virtual System.Nullable<System.Double> TaxRefundReceived { get; set; }
        public virtual System.Nullable<System.Double> TaxCreditFunding { get; set; }
        /// <summary>
        /// These last five amounts are also declared in ViewP32StatutoryFunding2Projection, but the
        /// two classes share no code, so each keeps its own copy.
        /// </summary>
        public virtual System.Nullable<System.Double> EmployerNIC { get; set; }
        public virtual System.Nullable<System.Double> AmountDue { get; set; }
        public virtual System.Nullable<System.Double> EmploymentAllowance { get; set; }
        public virtual System.Nullable<System.Double> SSPRecovered { get; set; }
        public virtual System.Nullable<System.Double> ApprenticeshipLevy { get; set; }
    }
}
