/*
 * Key for health check settings built from two short columns, UserReference and HealthCheck, which
 * alone decide equality, hashing and cloning. ProjectionType and ConcurrencyToken are carried but
 * never compared or copied, and AutoNumber is fixed at -1.
 */
namespace SDK.DomainServices
{
  using SDK.DomainServices.Interfaces;
  using SDK.CrossCutting;

  public class HealthCheckSettingsIdentifier : IParentIdentifier
  {
    public string ProjectionType { get; set; }

    public int ConcurrencyToken { get; set; }

    [AccessColumnSource("UserReference")]
    public short UserReference { get; set; }

    [AccessColumnSource("HealthCheck")]
    public short HealthCheck { get; set; }

    public int AutoNumber { get { return -1; } set { } }

    public virtual object Clone()
    {
			return new HealthCheckSettingsIdentifier
      {
				UserReference = UserReference,
				HealthCheck = HealthCheck
			};
    }

		public override int GetHashCode()
		{
			int hashCode = 37;
			// Both key columns feed the hash, matching the two fields that Equals compares, so
			// equal keys hash alike.
			Entity.Hash(ref hashCode, UserReference);
			Entity.Hash(ref hashCode, HealthCheck);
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

			HealthCheckSettingsIdentifier identifier = obj as HealthCheckSettingsIdentifier;
      if (identifier == null)
			{
				return false;
			}
			else
			{
				if (UserReference != identifier.UserReference)
				{
					return false;
				}
				if (HealthCheck != identifier.HealthCheck)
				{
					return false;
				}
				return true;
			}
		}
  }
}
