/*
 * Serves as the key type for P32 statutory funding rows but carries no key columns. Any two
 * instances compare equal and all share the hash 37, so a dictionary or set treats every row's key
 * as the same one. AutoNumber always reads -1 and discards writes.
 */
using SDK.CrossCutting;
using System;

namespace SDK.DomainServices
{
    public class ViewP32StatutoryFundingIdentifier : IParentIdentifier
    {
        public String ProjectionType { get; set; }
        public Int32 ConcurrencyToken { get; set; }
        
        public Int32 AutoNumber { get { return -1; } set { } }
    
        public virtual Object Clone() { return new ViewP32StatutoryFundingIdentifier(); }

        public override Int32 GetHashCode() { return 37; }

        private Int32 Hash(Object obj)
        {
            if (obj == null) return 0;

            return obj.GetHashCode();
        }

        public override Boolean Equals(Object obj)
        {
            if (obj == null) return false;
 
            if (obj is ViewP32StatutoryFundingIdentifier == false) return false;

            return true;
        }
    }

}
