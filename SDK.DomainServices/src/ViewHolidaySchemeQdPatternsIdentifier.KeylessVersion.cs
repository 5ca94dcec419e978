/*
 * Identifies a holiday scheme QD patterns view row without any key value. Every instance of this
 * type therefore equals every other one, and all of them hash to 37.
 */
using SDK.CrossCutting;

namespace SDK.DomainServices
{
    public class ViewHolidaySchemeQdPatternsIdentifier : IParentIdentifier
    {
        public string ProjectionType { get; set; }

        public int ConcurrencyToken { get; set; }

        public int AutoNumber { get { return -1; } set {} }

        public virtual object Clone()
        {
            return new ViewHolidaySchemeQdPatternsIdentifier
            {
            };
        }
	
		public override int GetHashCode()
		{
			// No fields are combined, so every instance returns the seed 37.
			int result = 37;
			return result;
		}
		
		private int Hash(object obj)
		{
			if (obj == null) return 0;
			return obj.GetHashCode();
		}
		
		public override bool Equals(object obj)
		{
			if (obj == null) return false;
			
			ViewHolidaySchemeQdPatternsIdentifier other = obj as ViewHolidaySchemeQdPatternsIdentifier;
			
			if (other == null) return false;
			
			// Reached for any non-null instance of this type or a derived type, so all such
			// instances compare equal.
			return true;
		}
	}
}
