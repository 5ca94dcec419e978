/*
 * Wraps the single ID column of an ad hoc report row. AutoNumber is an alias for ID, and Equals,
 * GetHashCode and Clone all use ID alone.
 */
using SDK.CrossCutting;
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices
{
	public class AdhocReportIdentifier : IParentIdentifier
	{
		#region IIdentifier Members

		public string ProjectionType { get; set; }
		public int ConcurrencyToken { get; set; }

		#endregion

		#region IAutoNumberIdentifier Members

		[AccessColumnSource("ID")]
		public int ID
		{
			get;
			set;
		}

		/// <summary>
		/// Reads and writes ID directly, so assigning 42 to AutoNumber makes ID 42.
		/// </summary>
		public int AutoNumber
		{
			get { return this.ID; }
			set { this.ID = value; }
		}

		#endregion

		public virtual object Clone()
		{
			return new AdhocReportIdentifier
			{

				ID = this.ID,

			};
		}


		public override int GetHashCode()
		{
			int hash = 37;

			Entity.Hash(ref hash, this.ID);

			return hash;
		}

		private int Hash(object obj)
		{
			if (obj == null)
				return 0;

			return obj.GetHashCode();
		}

		/// <summary>
		/// Only ID counts, and ProjectionType and ConcurrencyToken are ignored.
		/// </summary>
		public override bool Equals(object obj)
		{
			if (obj == null)
				return false;

			var reference = obj as AdhocReportIdentifier;

			if ((object)reference == null)
				return false;

			if (this.ID != reference.ID) return false;

			return true;
		}

	}
}
