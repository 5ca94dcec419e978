using SDK.CrossCutting;
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices
{
  /// <summary>
  /// Identifier for the EmployeeStatutory entity, representing the database table sgtbl_EmployeeStatutory and its context.
  /// </summary>
  public class EmployeeStatutoryIdentifier : IParentIdentifier
  {
    /// <summary>
    /// Gets or sets the Projection Type.
    /// </summary>
    /// <value>The Projection Type.</value>
    public string ProjectionType { get; set; }

    /// <summary>
    /// Gets or sets the Concurrency Token.
    /// </summary>
    /// <value>The Concurrency Token.</value>
    public int ConcurrencyToken { get; set; }

    /// <summary>
    /// Gets or sets the reference number.
    /// </summary>
    /// <value>The reference number.</value>
    [AccessColumnSource("Reference")]
    public int Reference { get; set; }

    /// <summary>
    /// Type of benefit that this record relates to.
    /// </summary>
    [AccessColumnSource("PaymentType")]
    public StatutoryPaymentType PaymentType { get; set; }

    /// <summary>
    /// Not supported
    /// </summary>
    public int AutoNumber
    {
      // Records are keyed by employee reference plus payment type, not by an auto-number, so reads
      // return -1 and writes are ignored.
      get { return -1; }
      set { }
    }

    #region Object Overrides

    /// <summary>
    /// ProjectionType and ConcurrencyToken are not copied, so the clone starts with a null
    /// projection and a zero token.
    /// </summary>
    public virtual object Clone()
    {
      return new EmployeeStatutoryIdentifier()
      {
        Reference = this.Reference,
        PaymentType = this.PaymentType
      };
    }

    /// <summary>
    /// Serves as a hash function for a particular type.
    /// </summary>
    /// <returns>A hash code for the current Object.</returns>
    public override int GetHashCode()
    {
      // Hashes the same two fields Equals compares, keeping equal identifiers on equal hash codes.
      int hashCode = 37;
      Entity.Hash(ref hashCode, this.Reference);
      Entity.Hash(ref hashCode, this.PaymentType);

      return hashCode;
    }
    /// <summary>
    /// Hash helper
    /// </summary>
    /// <param name="obj">Object to hash</param>
    /// <returns>Objects resulting hash</returns>
    private int Hash(object obj)
    {
      if (obj == null)
        return 0;

      return obj.GetHashCode();
    }

    /// <summary>
    /// Determines whether the specified Object is equal to the current Object.
    /// </summary>
    /// <param name="obj">The Object to compare with the current Object.</param>
    /// <returns>true if the specified Object is equal to the current Object; otherwise, false.</returns>
    public override bool Equals(object obj)
    {
      if (obj == null)
        return false;

      EmployeeStatutoryIdentifier otherIdentifier = obj as EmployeeStatutoryIdentifier;
      if (otherIdentifier == null)
        return false;

      // One employee can hold a record per payment type, so both the reference and the payment
      // type must match.
      if (this.Reference != otherIdentifier.Reference)
        return false;

      if (this.PaymentType != otherIdentifier.PaymentType)
        return false;

      return true;
    }

    #endregion
  }
}
