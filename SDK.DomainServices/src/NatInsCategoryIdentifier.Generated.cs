using System;
using SDK.CrossCutting;

namespace SDK.DomainServices
{
    /// <summary>
    /// Integer key that validation limits to 0..99.
    /// </summary>
    public class NatInsCategoryIdentifier : IParentIdentifier, IIdentifier, ICloneable
    {
        
        public string ProjectionType{ get;set;}
        
        public int ConcurrencyToken{ get;set;}

        [AccessColumnSource("NICatReference")]
        public System.Int32 NICatReference{ get;set;}


        /// <summary>
        /// Not generated, so this always reads -1 and ignores assignments.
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
            // Only NICatReference is copied.
            return new NatInsCategoryIdentifier
            {
                NICatReference = this.NICatReference, 
            };
        }


        /// <summary>
        /// Consistent with Equals, which compares NICatReference alone.
        /// </summary>
        public override int GetHashCode()
        {
            // Constants used to lessen likelihood of functionally different instances having the same hash code
            const int FirstPrime = 37;

            int hashCode=FirstPrime;
            
            Entity.Hash(ref hashCode, this.NICatReference);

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
        /// Equality depends on NICatReference only.
        /// </summary>
        public override Boolean Equals(Object obj)
        {
            // See if the comparand is null
            if (obj == null)
            {
                return false;
            }

            var comparand = obj as NatInsCategoryIdentifier;

            // Return false if it is either null or of an unequal object type
            if (comparand == null)
            {
                return false;
            }

            //Core Properties

            if (this.NICatReference != comparand.NICatReference)
            {
                return false;
            }
            return true;
        }
    }
}
