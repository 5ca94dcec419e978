/*
 * Holds a single payment record made of a posting date, a tax period range, due and paid amounts,
 * and bank account text fields. Clone builds a new instance from the same State and copies each
 * property in an object initializer. GetHashCode starts at 37 and folds the same properties, in
 * declaration order, into a ref variable through the inherited Hash helper. Both lists must change
 * together when a property is added.
 */
namespace SDK.DomainServices.Projections
{
    using SDK.DomainServices.Interfaces;
    using System;
    
    public class ViewP32PaymentsProjection : BaseProjectedDomainEntity<ViewP32PaymentsIdentifier>
    {
        public ViewP32PaymentsProjection(IState state) : base(state)
        {
        }
        
        public override Type EntityType
        {
            get { return typeof(ViewP32PaymentsEntity); }
        }

        public override Object Clone()
        {
            // The copy receives this.State and then each listed property. Anything missing from
            // this list stays null on the copy.
            return new ViewP32PaymentsProjection(this.State)
            {
                    PostingDate =  this.PostingDate
                    , TaxPeriodFrom =  this.TaxPeriodFrom
                    , TaxPeriodTo =  this.TaxPeriodTo
                    , TaxYear =  this.TaxYear
                    , NIDue =  this.NIDue
                    , NIPaid =  this.NIPaid
                    , TaxDue =  this.TaxDue
                    , TaxPaid =  this.TaxPaid
                    , IRBankAccOfficeName =  this.IRBankAccOfficeName
                    , IRBankAccSortCode =  this.IRBankAccSortCode
                    , IRBankAccNumber =  this.IRBankAccNumber
                    , IRBankAccName =  this.IRBankAccName
            };
        }

        public override Int32 GetHashCode()
        {
             // base.GetHashCode is not called, so only these twelve properties and the seed shape
             // the result.
             Int32 hash = 37;
                                Hash( ref hash, this.PostingDate);
                 Hash( ref hash, this.TaxPeriodFrom);
                 Hash( ref hash, this.TaxPeriodTo);
                 Hash( ref hash, this.TaxYear);
                 Hash( ref hash, this.NIDue);
                 Hash( ref hash, this.NIPaid);
                 Hash( ref hash, this.TaxDue);
                 Hash( ref hash, this.TaxPaid);
                 Hash( ref hash, this.IRBankAccOfficeName);
                 Hash( ref hash, this.IRBankAccSortCode);
                 Hash( ref hash, this.IRBankAccNumber);
                 Hash( ref hash, this.IRBankAccName);
            return hash;
        }                        public virtual System.Nullable<System.DateTime> PostingDate { get; set; }
        /// <summary>
        /// TaxPeriodFrom and TaxPeriodTo are independent Int16? values with no check that From is
        /// at most To.
        /// </summary>
        public virtual System.Nullable<System.Int16> TaxPeriodFrom { get; set; }
        public virtual System.Nullable<System.Int16> TaxPeriodTo { get; set; }
        /// <summary>
        /// TaxYear is free text, unlike the numeric period fields beside it.
        /// </summary>
        public virtual System.String TaxYear { get; set; }
        /// <summary>
        /// The due and paid amounts are stored separately. Nothing here computes the difference
        /// between them.
        /// </summary>
        public virtual System.Nullable<System.Double> NIDue { get; set; }
        public virtual System.Nullable<System.Double> NIPaid { get; set; }
        public virtual System.Nullable<System.Double> TaxDue { get; set; }
        public virtual System.Nullable<System.Double> TaxPaid { get; set; }
        /// <summary>
        /// The bank details are plain strings with no format check on the sort code or account
        /// number.
        /// </summary>
        public virtual System.String IRBankAccOfficeName { get; set; }
        public virtual System.String IRBankAccSortCode { get; set; }
        public virtual System.String IRBankAccNumber { get; set; }
        public virtual System.String IRBankAccName { get; set; }
    }
}
