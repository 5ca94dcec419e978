/*
 * Keys a loan by EmployeeReference, LoanReference and Instance. EmployeeReference is stored under
 * the column string Reference and doubles as the loan entity's parent link. AutoNumber maps onto
 * Instance. Clone, GetHashCode and Equals use all three parts and ignore ProjectionType and
 * ConcurrencyToken.
 */
using System;
using SDK.CrossCutting;

namespace SDK.DomainServices
{
    public class EmployeeLoanIdentifier : IParentIdentifier, ICloneable
    {
        #region IIdentifier Members

        public string ProjectionType { get; set; }
        public int ConcurrencyToken { get; set; }

        #endregion IIdentifier Members

        [AccessColumnSource("Reference")]
        public int EmployeeReference { get; set; }
        /// <summary>
        /// Two keys with the same EmployeeReference still differ when LoanReference differs.
        /// </summary>
        [AccessColumnSource("LoanReference")]
        public int LoanReference { get; set; }
        [AccessColumnSource("Instance")]
        public int Instance { get; set; }

        #region IIdentifier Members

        public int AutoNumber
        {
            // Passes through to Instance, so assigning AutoNumber 3 sets Instance to 3 and changes
            // equality and hash.
            get { return Instance; }
            set { Instance = value; }
        }

        #endregion IIdentifier Members

        public virtual object Clone()
        {
            EmployeeLoanIdentifier clone = new EmployeeLoanIdentifier();
            clone.EmployeeReference = this.EmployeeReference;
            clone.LoanReference = this.LoanReference;
            clone.Instance = this.Instance;
            return clone;
        }

        public override int GetHashCode()
        {
            int hash = 37;
            Entity.Hash(ref hash, this.EmployeeReference);
            Entity.Hash(ref hash, this.LoanReference);
            Entity.Hash(ref hash, this.Instance);

            return hash;
        }
        private int Hash(object obj)
        {
            if(obj == null)
                return 0;

            return obj.GetHashCode();
        }
        public override bool Equals(object obj)
        {
            if(obj == null)
                return false;

            EmployeeLoanIdentifier cobj = obj as EmployeeLoanIdentifier;
            if(cobj == null)
                return false;

            if(this.EmployeeReference != cobj.EmployeeReference) return false;
            if(this.LoanReference != cobj.LoanReference) return false;
            // All three must match: keys (10, 1, 1) and (10, 1, 2) for EmployeeReference,
            // LoanReference and Instance differ.
            if(this.Instance != cobj.Instance) return false;

            return true;
        }
    }
}
