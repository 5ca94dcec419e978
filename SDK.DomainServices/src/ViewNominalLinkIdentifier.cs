/*
 * Identifies rows of view_nominallink without any key data. AutoNumber is fixed at -1 and ignores
 * writes, and every ViewNominalLinkIdentifier equals every other one. All instances share hash 37,
 * consistent with that Equals.
 */
using SDK.CrossCutting;

namespace SDK.DomainServices
{
	public class ViewNominalLinkIdentifier : IParentIdentifier
	{
		public string ProjectionType { get; set; }

		public int ConcurrencyToken { get; set; }

		public int AutoNumber
		{
			get
			{
				return -1;
			}
			set
			{
			}
		}

		public virtual object Clone()
		{
			return new ViewNominalLinkIdentifier();
		}

		public override int GetHashCode()
		{
			return 37;
		}

		private int Hash(object obj)
		{
			if (obj != null)
			{
				return obj.GetHashCode();
			}
			return 0;
		}

		public override bool Equals(object obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (!(obj is ViewNominalLinkIdentifier))
			{
				return false;
			}
			return true;
		}
	}
}
