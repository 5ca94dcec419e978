/*
 * Identifies the forecast settings view row without any key value. Every instance of this type
 * equals every other one, and all of them hash to 37.
 */
using SDK.CrossCutting;

namespace SDK.DomainServices
{
    public class ViewForecastSettingsIdentifier : IParentIdentifier
    {
        public string ProjectionType { get; set; }

        public int ConcurrencyToken { get; set; }

        public int AutoNumber { get { return -1; } set {} }

        public virtual object Clone()
        {
            return new ViewForecastSettingsIdentifier
            {
            };
        }
	
		public override int GetHashCode()
		{
			// No fields are combined, so the result is always the seed 37.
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
			
			ViewForecastSettingsIdentifier other = obj as ViewForecastSettingsIdentifier;
			
			if (other == null) return false;
			
			// Any non-null instance of this type or a derived type compares equal.
			return true;
		}
	}
}
