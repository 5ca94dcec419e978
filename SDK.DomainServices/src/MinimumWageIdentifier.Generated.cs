using System;
using SDK.CrossCutting;

namespace SDK.DomainServices
{
    /// <summary>
    /// Short (Int16) key, so the reference range is limited to -32768..32767.
    /// </summary>
    public class MinimumWageIdentifier : IParentIdentifier, IIdentifier, ICloneable
    {
        
        public string ProjectionType{ get;set;}
        
        public int ConcurrencyToken{ get;set;}

        [AccessColumnSource("MinimumWageReference")]
        public System.Int16 MinimumWageReference{ get;set;}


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
            // Copies only the reference. The projection and token are reset.
            return new MinimumWageIdentifier
            {
                MinimumWageReference = this.MinimumWageReference, 
            };
        }


        /// <summary>
        /// Consistent with Equals through MinimumWageReference.
        /// </summary>
        public override int GetHashCode()
        {
            // Constants used to lessen likelihood of functionally different instances having the same hash code
            const int FirstPrime = 37;

            int hashCode=FirstPrime;
            
            Entity.Hash(ref hashCode, this.MinimumWageReference);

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
        /// Equality depends only on MinimumWageReference.
        /// </summary>
        public override Boolean Equals(Object obj)
        {
            // See if the comparand is null
            if (obj == null)
            {
                return false;
            }

            var comparand = obj as MinimumWageIdentifier;

            // Return false if it is either null or of an unequal object type
            if (comparand == null)
            {
                return false;
            }

            //Core Properties

            if (this.MinimumWageReference != comparand.MinimumWageReference)
            {
                return false;
            }
            return true;
        }
    }
}
