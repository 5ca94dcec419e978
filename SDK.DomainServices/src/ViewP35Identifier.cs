/*
 * Keys a view_p35 row by the pair Reference and Name; Equals, GetHashCode and Clone are all built
 * from exactly those two values, so equal keys hash alike. ProjectionType and ConcurrencyToken
 * take no part in equality or cloning, and AutoNumber always reads -1 and ignores writes.
 */
using SDK.CrossCutting;
using System;

namespace SDK.DomainServices
{
    public class ViewP35Identifier : IParentIdentifier
    {
        public String ProjectionType { get; set; }
        public Int32 ConcurrencyToken { get; set; }
        [AccessColumnSource("Reference")]
        public Int32 Reference { get; set; }
        [AccessColumnSource("Name")]
        public String Name { get; set; }
        
        public Int32 AutoNumber { get { return -1; } set { } }
    
        public virtual Object Clone() { return new ViewP35Identifier() { Reference = Reference, Name = Name}; }

        public override Int32 GetHashCode()
        {
            Int32 hash = 37;

            Entity.Hash(ref hash, Reference);
            Entity.Hash(ref hash, Name);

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
 
            ViewP35Identifier id = obj as ViewP35Identifier;
            if (id == null) return false;
     
            if (Reference != id.Reference) return false;
            // Uses the string == operator, an ordinal, case-sensitive comparison in which two
            // nulls match. Reference 5 with Name "A" does not equal Reference 5 with Name "a".
            if (Name != id.Name) return false;
            return true;
        }
    }

}
