/*
 * Identifies a P32 payment row by the combination of PostingDate, TaxPeriodFrom and TaxPeriodTo.
 * Clone, GetHashCode and Equals all use exactly these three fields, so equal identifiers hash
 * alike, and ProjectionType and ConcurrencyToken never affect identity.
 */
using System;
using SDK.DomainServices.Interfaces;
using SDK.CrossCutting;

namespace SDK.DomainServices
{                                                   
    public class P32PaymentIdentifier : IParentIdentifier
    {
        #region IIdentifier Members

        public string ProjectionType { get; set; }
		
		public int ConcurrencyToken { get; set; }
		
		[AccessColumnSource("PostingDate")]
        public DateTime PostingDate { get; set; }
				
		/// <summary>
		/// Kept within 1 to 12 only by P32PaymentEntity.Validate; this type itself accepts any
		/// short.
		/// </summary>
		[AccessColumnSource("TaxPeriodFrom")]
        public short TaxPeriodFrom { get; set; }
				
		[AccessColumnSource("TaxPeriodTo")]
        public short TaxPeriodTo { get; set; }
				
		/// <summary>
		/// Always reads as -1; assigned values are discarded.
		/// </summary>
		public int AutoNumber { get { return -1; } set {} }

        #endregion

        #region ICloneable Members

        /// <summary>
        /// ProjectionType and ConcurrencyToken are not copied and start at their defaults.
        /// </summary>
        public virtual object Clone()
        {
            return new P32PaymentIdentifier
            {
                PostingDate = this.PostingDate, 
				TaxPeriodFrom = this.TaxPeriodFrom, 
				TaxPeriodTo = this.TaxPeriodTo			};
        }

        #endregion
		
		#region GetHashCode/Equals override
        public override int GetHashCode()
        {
            int hash = 37;
            
			Entity.Hash(ref hash, this.PostingDate);
			Entity.Hash(ref hash, this.TaxPeriodFrom);
			Entity.Hash(ref hash, this.TaxPeriodTo);
			
			return hash;
        }

        int Hash(object obj)
        {
            if (obj == null)
            {
                return 0;
            }

            return obj.GetHashCode();
        }

        /// <summary>
        /// Fields are compared in order and the first mismatch returns false; for example,
        /// identical dates with periods 1 to 3 versus 1 to 4 fail at TaxPeriodTo.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;

            P32PaymentIdentifier other = obj as P32PaymentIdentifier;
            if (other == null)
                return false;

            if (this.PostingDate != other.PostingDate)
                return false;
			
			if (this.TaxPeriodFrom != other.TaxPeriodFrom)
                return false;
			
			if (this.TaxPeriodTo != other.TaxPeriodTo)
                return false;
			
            return true;
        }
		#endregion
    }
}
