/*
 * Keys one row of the AE notice received view by Reference alone. Equals, GetHashCode and Clone
 * read only that value and ignore ProjectionType and ConcurrencyToken.
 */
using SDK.CrossCutting;

namespace SDK.DomainServices
{
    public class ViewEmployerAeNoticeReceivedIdentifier : IParentIdentifier
    {
        public string ProjectionType { get; set; }

        public int ConcurrencyToken { get; set; }

		[AccessColumnSource("Reference")]
		public int Reference { get; set; }

        /// <summary>
        /// Always reads -1 and ignores any assignment.
        /// </summary>
        public int AutoNumber { get { return -1; } set {} }

        public virtual object Clone()
        {
            return new ViewEmployerAeNoticeReceivedIdentifier
            {
                Reference = Reference,
            };
        }
	
		public override int GetHashCode()
		{
			int result = 37;
			Entity.Hash(ref result, this.Reference);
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
			
			ViewEmployerAeNoticeReceivedIdentifier other = obj as ViewEmployerAeNoticeReceivedIdentifier;
			
			if (other == null) return false;
			// For example, an instance with Reference 3 equals any instance of this type with
			// Reference 3, while Reference 4 returns false.
			if (this.Reference != other.Reference) return false;
			
			return true;
		}
	}
}
