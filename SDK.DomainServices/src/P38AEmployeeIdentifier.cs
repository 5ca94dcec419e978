/*
 * Identifies an employee row by Reference together with EndOfTaxYear; Clone, GetHashCode and
 * Equals all use just these two fields, so ProjectionType and ConcurrencyToken do not affect
 * identity.
 */
using System;
using SDK.DomainServices.Interfaces;
using SDK.CrossCutting;

namespace SDK.DomainServices
{                                                   
    public class P38AEmployeeIdentifier : IParentIdentifier
    {
        #region IIdentifier Members

        public string ProjectionType { get; set; }
		
		public int ConcurrencyToken { get; set; }
		
		[AccessColumnSource("Reference")]
        public int Reference { get; set; }
				
		[AccessColumnSource("EndOfTaxYear")]
        public DateTime EndOfTaxYear { get; set; }
				
		/// <summary>
		/// Always -1; writes are ignored.
		/// </summary>
		public int AutoNumber { get { return -1; } set {} }

        #endregion

        #region ICloneable Members

        /// <summary>
        /// Copies only the two key fields.
        /// </summary>
        public virtual object Clone()
        {
            return new P38AEmployeeIdentifier
            {
                Reference = this.Reference, 
				EndOfTaxYear = this.EndOfTaxYear			};
        }

        #endregion
		
		#region GetHashCode/Equals override
        public override int GetHashCode()
        {
            int hash = 37;
            
			Entity.Hash(ref hash, this.Reference);
			Entity.Hash(ref hash, this.EndOfTaxYear);
			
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
        /// Returns false for null or any other type, then requires both fields to match; for
        /// example, Reference 5 with two different EndOfTaxYear values compares unequal.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;

            P38AEmployeeIdentifier other = obj as P38AEmployeeIdentifier;
            if (other == null)
                return false;

            if (this.Reference != other.Reference)
                return false;
			
			// DateTime comparison uses ticks only, so the same moment with a different Kind still
			// matches.
			if (this.EndOfTaxYear != other.EndOfTaxYear)
                return false;
			
            return true;
        }
		#endregion
    }
}
