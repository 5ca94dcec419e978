/*
 * Identifies the forecast values view row without any key value. Every instance of this type
 * equals every other one, and all of them hash to 37.
 */
using SDK.CrossCutting;

namespace SDK.DomainServices
{
    public class ViewForecastValuesIdentifier : IParentIdentifier
    {
        public string ProjectionType { get; set; }

        public int ConcurrencyToken { get; set; }

        public int AutoNumber { get { return -1; } set {} }

        public virtual object Clone()
        {
            return new ViewForecastValuesIdentifier
            {
            };
        }
	
		public override int GetHashCode()
		{
			// No fields are combined, so every instance returns 37.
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
			
			ViewForecastValuesIdentifier other = obj as ViewForecastValuesIdentifier;
			
			if (other == null) return false;
			
			// Any non-null instance of this type or of a derived type compares equal.
			return true;
		}
	}
}
