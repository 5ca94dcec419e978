/*
 * Holds the two-column key of an additional-holiday row, HolReference and ServicePeriod. Equals
 * and GetHashCode use both fields and nothing else, and Clone copies both.
 */
using SDK.CrossCutting;
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices
{
	public class AdditionalHolidayIdentifier : IParentIdentifier
	{
		#region IIdentifier Members

		public string ProjectionType { get; set; }
		public int ConcurrencyToken { get; set; }

		#endregion

		#region IAutoNumberIdentifier Members

		/// <summary>
		/// Always -1, and assignments are discarded.
		/// </summary>
		public int AutoNumber
		{
			get { return -1; }
			set { }
		}

		#endregion

		#region Public properties

		[AccessColumnSource("HolReference")]
		public short HolReference
		{
			get;
			set;
		}

		[AccessColumnSource("ServicePeriod")]
		public short ServicePeriod
		{
			get;
			set;
		}

		#endregion

		public virtual object Clone()
		{
			return new AdditionalHolidayIdentifier
			{

				HolReference = this.HolReference,
				ServicePeriod = this.ServicePeriod,

			};
		}


		public override int GetHashCode()
		{
			int hash = 37;

			Entity.Hash(ref hash, this.HolReference);
			Entity.Hash(ref hash, this.ServicePeriod);

			return hash;
		}

		private int Hash(object obj)
		{
			if (obj == null)
				return 0;

			return obj.GetHashCode();
		}

		/// <summary>
		/// Two identifiers are equal when both shorts match: (5, 2) equals (5, 2) but not (5, 3).
		/// ProjectionType and ConcurrencyToken are ignored.
		/// </summary>
		public override bool Equals(object obj)
		{
			if (obj == null)
				return false;

			var reference = obj as AdditionalHolidayIdentifier;

			if ((object)reference == null)
				return false;

			if (this.HolReference != reference.HolReference) return false;
			if (this.ServicePeriod != reference.ServicePeriod) return false;

			return true;
		}

	}
}
