using System;
using SDK.CrossCutting;

namespace SDK.DomainServices
{
    /// <summary>
    /// Single integer key that doubles as the AutoNumber.
    /// </summary>
    public class LoanTypeIdentifier : IParentIdentifier, IIdentifier, ICloneable
    {
        
        public string ProjectionType{ get;set;}
        
        public int ConcurrencyToken{ get;set;}

        [AccessColumnSource("Reference")]
        public System.Int32 Reference{ get;set;}


        /// <summary>
        /// Reads and writes Reference, so a generated number becomes the key.
        /// </summary>
        public Int32 AutoNumber
        {
            get { return this.Reference; }
            set { this.Reference = value; }
        }
        

        /// <summary>
        /// Creates a new object that is a copy of the current instance.
        /// See ICloneable in .NET Framework.
        /// </summary>
        public virtual object Clone()
        {
            // Only Reference is copied. The projection and the token are reset.
            return new LoanTypeIdentifier
            {
                Reference = this.Reference, 
            };
        }


        /// <summary>
        /// Consistent with Equals, because both depend only on Reference.
        /// </summary>
        public override int GetHashCode()
        {
            // Constants used to lessen likelihood of functionally different instances having the same hash code
            const int FirstPrime = 37;

            int hashCode=FirstPrime;
            
            Entity.Hash(ref hashCode, this.Reference);

            return hashCode;
        }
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
        /// Two LoanTypeIdentifiers with the same Reference are equal, whatever their
        /// ConcurrencyToken.
        /// </summary>
        public override Boolean Equals(Object obj)
        {
            // See if the comparand is null
            if (obj == null)
            {
                return false;
            }

            var comparand = obj as LoanTypeIdentifier;

            // Return false if it is either null or of an unequal object type
            if (comparand == null)
            {
                return false;
            }

            //Core Properties

            if (this.Reference != comparand.Reference)
            {
                return false;
            }
            return true;
        }
    }
}
