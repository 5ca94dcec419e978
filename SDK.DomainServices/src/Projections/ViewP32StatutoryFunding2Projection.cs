/*
 * Holds one month's funding and amounts record, keyed by end of tax year and tax month. Clone
 * creates a new instance from the same State and copies each property through an object
 * initializer. GetHashCode starts at 37 and passes every property, in declaration order, to the
 * inherited Hash helper through a ref variable. Adding a property means updating both lists.
 */
namespace SDK.DomainServices.Projections
{
    using SDK.DomainServices.Interfaces;
    using System;
    
    public class ViewP32StatutoryFunding2Projection : BaseProjectedDomainEntity<ViewP32StatutoryFunding2Identifier>
    {
        public ViewP32StatutoryFunding2Projection(IState state) : base(state)
        {
        }
        
        public override Type EntityType
        {
            get { return typeof(ViewP32StatutoryFunding2Entity); }
        }

        public override Object Clone()
        {
            // Any property omitted here stays null on the copy. The copy must be cast back from
            // Object.
            return new ViewP32StatutoryFunding2Projection(this.State)
            {
                    EndOfTaxYear =  this.EndOfTaxYear
                    , TaxMonth =  this.TaxMonth
                    , TaxFunding =  this.TaxFunding
                    , SSPRecovered =  this.SSPRecovered
                    , SxPFundingReceived =  this.SxPFundingReceived
                    , TaxFundingReceived =  this.TaxFundingReceived
                    , AmountPaid =  this.AmountPaid
                    , EmployerNIC =  this.EmployerNIC
                    , AmountDue =  this.AmountDue
                    , EmploymentAllowance =  this.EmploymentAllowance
                    , ApprenticeshipLevy =  this.ApprenticeshipLevy
            };
        }

        public override Int32 GetHashCode()
        {
             Int32 hash = 37;
                                // Only these eleven properties and the seed 37 feed the hash.
                                // State is not included.
                                Hash( ref hash, this.EndOfTaxYear);
                 Hash( ref hash, this.TaxMonth);
                 Hash( ref hash, this.TaxFunding);
                 Hash( ref hash, this.SSPRecovered);
                 Hash( ref hash, this.SxPFundingReceived);
                 Hash( ref hash, this.TaxFundingReceived);
                 Hash( ref hash, this.AmountPaid);
                 Hash( ref hash, this.EmployerNIC);
                 Hash( ref hash, this.AmountDue);
                 Hash( ref hash, this.EmploymentAllowance);
                 Hash( ref hash, this.ApprenticeshipLevy);
            return hash;
        }                        public virtual System.Nullable<System.DateTime> EndOfTaxYear { get; set; }
        /// <summary>
        /// TaxMonth is Int32? here, unlike the Int16? TaxMonth in ViewP32Projection, and no range
        /// check is applied.
        /// </summary>
        public virtual System.Nullable<System.Int32> TaxMonth { get; set; }
        /// <summary>
        /// The amounts are Double?. AmountPaid and AmountDue are stored independently, and neither
        /// is derived from the other.
        /// </summary>
        public virtual System.Nullable<System.Double> TaxFunding { get; set; }
        public virtual System.Nullable<System.Double> SSPRecovered { get; set; }
        public virtual System.Nullable<System.Double> SxPFundingReceived { get; set; }
        public virtual System.Nullable<System.Double> TaxFundingReceived { get; set; }
        public virtual System.Nullable<System.Double> AmountPaid { get; set; }
        public virtual System.Nullable<System.Double> EmployerNIC { get; set; }
        public virtual System.Nullable<System.Double> AmountDue { get; set; }
        public virtual System.Nullable<System.Double> EmploymentAllowance { get; set; }
        public virtual System.Nullable<System.Double> ApprenticeshipLevy { get; set; }
    }
}
