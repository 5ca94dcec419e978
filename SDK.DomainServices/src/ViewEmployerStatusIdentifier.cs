/*
 * Identifies the employer status view row without any key value. Every instance of this type
 * therefore equals every other one, and all of them hash to 37.
 */
using SDK.CrossCutting;

namespace SDK.DomainServices
{
    public class ViewEmployerStatusIdentifier : IParentIdentifier
    {
        public string ProjectionType { get; set; }

        public int ConcurrencyToken { get; set; }

        public int AutoNumber { get { return -1; } set {} }

        public virtual object Clone()
        {
            return new ViewEmployerStatusIdentifier
            {
            };
        }
	
		public override int GetHashCode()
		{
			int result = 37;
			// Nothing is folded into the seed, so each instance returns 37.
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
			
			ViewEmployerStatusIdentifier other = obj as ViewEmployerStatusIdentifier;
			
			// Getting here needs only that obj is this type or derives from it.
			if (other == null) return false;
			
			return true;
		}
	}
}
