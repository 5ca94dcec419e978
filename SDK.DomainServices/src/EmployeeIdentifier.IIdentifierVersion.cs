using SDK.CrossCutting;

namespace SDK.DomainServices
{
    public class EmployeeIdentifier : IIdentifier
  {
    public string ProjectionType { get; set; }

    public int ConcurrencyToken { get; set; }

    [AccessColumnSource("Reference")]
    public int Reference { get; set; }

    /// <summary>
    /// An alias of Reference, so assigning an auto-number changes the employee's identity, equality
    /// and hash code.
    /// </summary>
    public int AutoNumber
		{
			get { return Reference; }
			set { Reference = value; }
		}

    public virtual object Clone()
    {
      return new EmployeeIdentifier
      {
        Reference = this.Reference
      };
    }

    public override int GetHashCode()
    {
      int hash = 37;

      Entity.Hash(ref hash, Reference);

      return hash;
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
      // The as-cast makes other identifier types unequal, even with the same Reference.
      EmployeeIdentifier that = obj as EmployeeIdentifier;
      if (that == null)
      {
        return false;
      }
      if (this.Reference != that.Reference)
      {
        return false;
      }
      return true;
    }
  }
}
