/*
 * Key type for P35 response rows that carries no key columns. Any two instances are equal, all of
 * them hash to 37, and Clone returns a blank instance, so every key matches every other.
 */
using SDK.CrossCutting;
using System;

namespace SDK.DomainServices
{
    public class ViewP35ResponseIdentifier : IParentIdentifier
    {
        public String ProjectionType { get; set; }
        public Int32 ConcurrencyToken { get; set; }
        
        public Int32 AutoNumber { get { return -1; } set { } }
    
        public virtual Object Clone() { return new ViewP35ResponseIdentifier(); }

        public override Int32 GetHashCode() { return 37; }

        private Int32 Hash(Object obj)
        {
            if (obj == null) return 0;

            return obj.GetHashCode();
        }

        public override Boolean Equals(Object obj)
        {
            if (obj == null) return false;
 
            // A subclass instance also satisfies this type test, so it too compares equal.
            if (obj is ViewP35ResponseIdentifier == false) return false;

            return true;
        }
    }

}
