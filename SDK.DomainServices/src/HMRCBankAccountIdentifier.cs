/*
 * Key for an HMRC bank account: OfficeName and ID map to columns and alone decide equality,
 * hashing and cloning. ProjectionType and ConcurrencyToken are ignored by all three of these.
 * AutoNumber always reads -1 and discards writes.
 */
namespace SDK.DomainServices
{
  using SDK.DomainServices.Interfaces;
  using SDK.CrossCutting;

  public class HMRCBankAccountIdentifier : IParentIdentifier
  {
    public string ProjectionType { get; set; }

    public int ConcurrencyToken { get; set; }

    [AccessColumnSource("OfficeName")]
    public string OfficeName { get; set; }

    [AccessColumnSource("ID")]
    public int ID { get; set; }

    public int AutoNumber { get { return -1; } set { } }

    public virtual object Clone()
    {
			return new HMRCBankAccountIdentifier
      {
				OfficeName = OfficeName,
				ID = ID
			};
    }

		public override int GetHashCode()
		{
			int hashCode = 37;
			Entity.Hash(ref hashCode, OfficeName);
			Entity.Hash(ref hashCode, ID);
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

			HMRCBankAccountIdentifier identifier = obj as HMRCBankAccountIdentifier;
      if (identifier == null)
			{
				return false;
			}
			else
			{
				// OfficeName compares by string contents, so two nulls match and a null never
				// matches a non-null string.
				if (OfficeName != identifier.OfficeName)
				{
					return false;
				}
				if (ID != identifier.ID)
				{
					return false;
				}
				return true;
			}
		}
  }
}
