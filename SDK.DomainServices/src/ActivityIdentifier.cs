/*
 * Holds the five-column key of an activity row and gives it value semantics. Equals compares
 * MachineName, UserName, ActivityType, Reference and OsUserName, GetHashCode folds the same five
 * through Entity.Hash, and Clone copies them into a new instance.
 */
using SDK.CrossCutting;

namespace SDK.DomainServices
{
	public class ActivityIdentifier : IParentIdentifier
	{
		#region IIdentifier Members

		public string ProjectionType { get; set; }
		public int ConcurrencyToken { get; set; }

		#endregion

		#region IAutoNumberIdentifier Members

		/// <summary>
		/// Reports -1 whatever is assigned, because the setter discards its value.
		/// </summary>
		public int AutoNumber
		{
			get { return -1; }
			set { }
		}

		#endregion

		#region Public properties

		[AccessColumnSource("MachineName")]
		public string MachineName
		{
			get;
			set;
		}

		[AccessColumnSource("UserName")]
		public string UserName
		{
			get;
			set;
		}

		[AccessColumnSource("Activity")]
		public LockType ActivityType
		{
			get;
			set;
		}

		[AccessColumnSource("Reference")]
		public int Reference
		{
			get;
			set;
		}

		[AccessColumnSource("OsUserName")]
		public string OsUserName
		{
			get;
			set;
		}

		#endregion

		public virtual object Clone()
		{
			return new ActivityIdentifier
			{

				MachineName = this.MachineName,
				UserName = this.UserName,
				ActivityType = this.ActivityType,
				Reference = this.Reference,
				OsUserName = this.OsUserName,

			};
		}


		/// <summary>
		/// Folds the same five fields that Equals compares, in the same order.
		/// </summary>
		public override int GetHashCode()
		{
			int hash = 37;

			Entity.Hash(ref hash, this.MachineName);
			Entity.Hash(ref hash, this.UserName);
			Entity.Hash(ref hash, this.ActivityType);
			Entity.Hash(ref hash, this.Reference);
			Entity.Hash(ref hash, this.OsUserName);

			return hash;
		}

		private int Hash(object obj)
		{
			if (obj == null)
				return 0;

			return obj.GetHashCode();
		}

		/// <summary>
		/// Strings compare with ordinal, case-sensitive ==, so "PC1" and "pc1" differ.
		/// ProjectionType and ConcurrencyToken take no part, so identifiers that differ only in
		/// those compare equal.
		/// </summary>
		public override bool Equals(object obj)
		{
			if (obj == null)
				return false;

			var reference = obj as ActivityIdentifier;

			if ((object)reference == null)
				return false;

			if (this.MachineName != reference.MachineName) return false;
			if (this.UserName != reference.UserName) return false;
			if (this.ActivityType != reference.ActivityType) return false;
			if (this.Reference != reference.Reference) return false;
			if (this.OsUserName != reference.OsUserName) return false;

			return true;
		}

	}
}
