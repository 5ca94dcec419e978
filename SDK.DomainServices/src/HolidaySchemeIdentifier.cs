/*
 * Single-column key for a holiday scheme. HolReference decides equality, hashing and cloning, and
 * AutoNumber reads and writes it directly.
 */
namespace SDK.DomainServices
{
  using SDK.DomainServices.Interfaces;
  using SDK.CrossCutting;

  public class HolidaySchemeIdentifier : IParentIdentifier
  {
    public string ProjectionType { get; set; }

    public int ConcurrencyToken { get; set; }

    [AccessColumnSource("HolReference")]
    public short HolReference { get; set; }

    /// <summary>
    /// Writes narrow an int to short; in the default unchecked context 40000 becomes -25536 rather
    /// than throwing.
    /// </summary>
    public int AutoNumber { get { return HolReference; } set { HolReference = (short)value; } }

    public virtual object Clone()
    {
			return new HolidaySchemeIdentifier
      {
				HolReference = HolReference
			};
    }

		public override int GetHashCode()
		{
			int hashCode = 37;
			Entity.Hash(ref hashCode, HolReference);
			return hashCode;
		}

    private int Hash(object obj)
		{
			if (obj == null)
			{
				return 0;
			}
			return obj.GetHashCode();
		}

		public override bool Equals(object obj)
		{
			if (obj == null)
			{
				return false;
			}

			HolidaySchemeIdentifier identifier = obj as HolidaySchemeIdentifier;
      if (identifier == null)
			{
				return false;
			}
			else
			{
				if (HolReference != identifier.HolReference)
				{
					return false;
				}
				return true;
			}
		}
  }
}
