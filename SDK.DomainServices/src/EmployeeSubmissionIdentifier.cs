using System;
using SDK.CrossCutting;
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices
{
  public class EmployeeSubmissionIdentifier : IParentIdentifier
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
    [AccessColumnSource("ID")]
    public int ID { get; set; }

    /// <summary>
    /// Gets or sets the reference number.
    /// </summary>
    /// <value>The reference number.</value>
    public int AutoNumber
    {
      // AutoNumber is an alias of ID, so a database-generated number assigned here becomes the
      // key.
      get { return ID; }
      set { ID = value; }
    }

    #region Object Overrides

    /// <summary>
    /// Only ID is copied; projection and concurrency token are reset.
    /// </summary>
    public virtual object Clone()
    {
      return new EmployeeSubmissionIdentifier()
      {
        ID = this.ID
      };
    }

    /// <summary>
    /// Serves as a hash function for a particular type.
    /// </summary>
    /// <returns>A hash code for the current Object.</returns>
    public override int GetHashCode()
    {
      int hashCode = 37;
      // Matches Equals, which also compares ID alone.
      Entity.Hash(ref hashCode, this.ID);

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

      EmployeeSubmissionIdentifier otherIdentifier = obj as EmployeeSubmissionIdentifier;
      if (otherIdentifier == null)
        return false;

      // Identity is the ID alone, so two unsaved identifiers, both 0, compare equal.
      if (this.ID != otherIdentifier.ID)
        return false;

      return true;
    }

    #endregion
  }
}
