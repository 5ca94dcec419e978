using System;
using SDK.CrossCutting;

namespace SDK.DomainServices
{
    /// <summary>
    /// Identifies a tax-year record by its year-end date alone. Two instances are equal when
    /// EndOfTaxYear matches, and the hash depends on that field only, so it stays consistent with
    /// Equals.
    /// </summary>
    public class LegislationIdentifier : IParentIdentifier, IIdentifier, ICloneable
    {
        
        public string ProjectionType{ get;set;}
        
        public int ConcurrencyToken{ get;set;}

        [AccessColumnSource("EndOfTaxYear")]
        public System.DateTime EndOfTaxYear{ get;set;}


        /// <summary>
        /// There is no numeric key, so this always reads -1 and any value set is dropped.
        /// </summary>
        public Int32 AutoNumber
        {
            get { return -1; }
            set { }
        }
        

        /// <summary>
        /// Creates a new object that is a copy of the current instance.
        /// See ICloneable in .NET Framework.
        /// </summary>
        public virtual object Clone()
        {
            // ProjectionType and ConcurrencyToken are not copied, so a clone starts with a null
            // projection and a token of zero.
            return new LegislationIdentifier
            {
                EndOfTaxYear = this.EndOfTaxYear, 
            };
        }


        public override int GetHashCode()
        {
            // Constants used to lessen likelihood of functionally different instances having the same hash code
            const int FirstPrime = 37;

            int hashCode=FirstPrime;
            
            Entity.Hash(ref hashCode, this.EndOfTaxYear);

            return hashCode;
        }
        /// <summary>
        /// This private helper is never called here; hashing goes through Entity.Hash instead.
        /// </summary>
        private int Hash(object obj)
        {

            // Checks whether the object is null before invoking the GetHashCode method
            if (obj == null)
            {
                return 0;
            }

            return obj.GetHashCode();
        }

        /// <summary>
        /// Only EndOfTaxYear is compared. ProjectionType and ConcurrencyToken play no part in
        /// equality.
        /// </summary>
        public override Boolean Equals(Object obj)
        {
            // See if the comparand is null
            if (obj == null)
            {
                return false;
            }

            var comparand = obj as LegislationIdentifier;

            // Return false if it is either null or of an unequal object type
            if (comparand == null)
            {
                return false;
            }

            //Core Properties

            if (this.EndOfTaxYear != comparand.EndOfTaxYear)
            {
                return false;
            }
            return true;
        }
    }
}
