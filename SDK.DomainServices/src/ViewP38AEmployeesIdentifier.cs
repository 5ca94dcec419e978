/*
 * Keys a view_p38aemployees row by Reference alone. Equals compares only Reference, and
 * GetHashCode folds only Reference into the seed 37, so two keys with the same Reference are equal
 * and hash alike whatever their ProjectionType or ConcurrencyToken.
 */
using SDK.CrossCutting;
using System;

namespace SDK.DomainServices
{
    public class ViewP38AEmployeesIdentifier : IParentIdentifier
    {
        public String ProjectionType { get; set; }
        public Int32 ConcurrencyToken { get; set; }
        [AccessColumnSource("Reference")]
        public Int32 Reference { get; set; }
        
        /// <summary>
        /// Always reads -1; values written to it are discarded.
        /// </summary>
        public Int32 AutoNumber { get { return -1; } set { } }
    
        public virtual Object Clone() { return new ViewP38AEmployeesIdentifier() { Reference = Reference}; }

        public override Int32 GetHashCode()
        {
            Int32 hash = 37;

            Entity.Hash(ref hash, Reference);

            return hash;
        }
 
        private Int32 Hash(Object obj)
        {
            if (obj == null) return 0;

            return obj.GetHashCode();
        }

        public override Boolean Equals(Object obj)
        {
            if (obj == null) return false;
 
            ViewP38AEmployeesIdentifier id = obj as ViewP38AEmployeesIdentifier;
            if (id == null) return false;
     
            if (Reference != id.Reference) return false;
            return true;
        }
    }

}
