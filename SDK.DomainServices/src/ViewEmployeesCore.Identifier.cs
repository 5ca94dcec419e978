/* AUTO GENERATED CODE. DO NOT CHANGE! */
using SDK.CrossCutting;
namespace SDK.DomainServices
{
   public class ViewEmployeesCoreIdentifier : CrossCutting.IParentIdentifier
   {
		public string ProjectionType 
		{
			set;
			get;
		}
		public int ConcurrencyToken 
		{
			set;
			get;
		}
		[AccessColumnSource("Reference")]
		public int Reference
		{
			set;
			get;
		}
		/// <summary>
		/// The setter discards assignments and the getter always returns -1, so this identifier
		/// carries no auto-number.
		/// </summary>
		public int AutoNumber
		{
			set { }
			get { return -1; }
		}
		#region CloneSupport
		/// <summary>
		/// Only Reference is copied; the clone's ProjectionType and ConcurrencyToken keep their
		/// defaults (null and 0).
		/// </summary>
		public virtual object Clone() 
		{
			return new ViewEmployeesCoreIdentifier
			{
				Reference = this.Reference,
			};
		}

		#endregion
		#region HashCodeSupport
		/// <summary>
		/// Seeds with 37 and folds in Reference alone, matching Equals so equal identifiers hash
		/// alike.
		/// </summary>
		public override int GetHashCode() 
		{
			int result = 37;

			Entity.Hash(ref result, Reference);

			return result;
		}

		/// <summary>
		/// Null maps to 0; otherwise the object's own hash code is returned.
		/// </summary>
		private int Hash(object obj) 
		{
			if (obj == null) 
			{
				return 0;
			}
			return obj.GetHashCode();
		}
		#endregion
		#region EqualsSupport
		/// <summary>
		/// Equality rests only on Reference; null or another type yields false, and ProjectionType
		/// and ConcurrencyToken are ignored.
		/// </summary>
		public override bool Equals(object obj) 
		{
			if (obj == null) 
			{
				return false;
			}
			var toCompareTo = obj as ViewEmployeesCoreIdentifier;
			if (toCompareTo == null) 
			{
				return false;
			}
			if (this.Reference != toCompareTo.Reference) 
			{
				return false;
			}
			return true;
		}
		#endregion
   }
}
