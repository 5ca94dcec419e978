/*
 * Composite key for a year-to-date pension row, made of employee reference, scheme reference,
 * joined-scheme date and end of tax year. Equals, GetHashCode and Clone all use exactly these four
 * fields and ignore ProjectionType and ConcurrencyToken. As a result, two identifiers for the same
 * row compare equal even when their tokens differ.
 */
namespace SDK.DomainServices
{
    using System;
    using CrossCutting;
    
    public class EmployeePensionYTDIdentifier : IParentIdentifier
    {
        public string ProjectionType { get; set; }

        public int ConcurrencyToken { get; set; }
        
        [AccessColumnSource("EmployeeRef")]
        public int EmployeeReference { get; set; }

        [AccessColumnSource("SchemeRef")]
        public int SchemeReference { get; set; }

        [AccessColumnSource("JoinedScheme")]
        public DateTime JoinedScheme { get; set; }

        [AccessColumnSource("EndOfTaxYear")]
        public DateTime EndOfTaxYear { get; set; }

        /// <summary>
        /// Fixed at -1, and the setter discards its value, so this key has no auto-numbered part.
        /// </summary>
        public int AutoNumber
        {
            get { return -1; }
            set { }
        }

        public virtual object Clone()
        {
            var clone = new EmployeePensionYTDIdentifier();
            clone.EmployeeReference = this.EmployeeReference;
            clone.SchemeReference = this.SchemeReference;
            clone.JoinedScheme = this.JoinedScheme;
            // ProjectionType and ConcurrencyToken are not copied, so the clone holds null and 0
            // for them.
            clone.EndOfTaxYear = this.EndOfTaxYear;
            
            return clone;
        }

        public override int GetHashCode()
        {
            // Uses the same four fields as Equals, so equal identifiers hash alike.
            int hash = 37;

            Entity.Hash(ref hash, this.EmployeeReference);
            Entity.Hash(ref hash, this.SchemeReference);
            Entity.Hash(ref hash, this.JoinedScheme);
            Entity.Hash(ref hash, this.EndOfTaxYear);

            return hash;
        }

        private int Hash(object obj)
        {
            if (obj == null)
                return 0;
            else
                return obj.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;

            // A subclass instance passes this cast. An object of any other type makes Equals
            // return false rather than throw.
            var id = obj as EmployeePensionYTDIdentifier;

            if (id == null)
                return false;

            if (this.EmployeeReference != id.EmployeeReference)
                return false;

            if (this.SchemeReference != id.SchemeReference)
                return false;

            if (this.JoinedScheme != id.JoinedScheme)
                return false;

            if (this.EndOfTaxYear != id.EndOfTaxYear)
                return false;

            return true;
        }
    }
}
