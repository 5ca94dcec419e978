using System;
using SDK.CrossCutting;
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices
{
  /// <summary>
  /// The key is mapped to the ID column but exposed as Reference.
  /// </summary>
  public class EmployeeTimesheetLookupIdentifier : IParentIdentifier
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
    public int Reference { get; set; }

    /// <summary>
    /// Gets or sets the reference number.
    /// </summary>
    /// <value>The reference number.</value>
    public int AutoNumber
    {
      // AutoNumber and Reference are the same value, so setting either sets both.
      get { return Reference; }
      set { Reference = value; }
    }
    #region Object Overrides

    public virtual object Clone()
    {
      return new EmployeeTimesheetLookupIdentifier()
      {
        Reference = this.Reference
      };
    }

    /// <summary>
    /// Serves as a hash function for a particular type.
    /// </summary>
    /// <returns>A hash code for the current Object.</returns>
    public override int GetHashCode()
    {
      int hashCode = 37;
      // Same single field that Equals compares.
      Entity.Hash(ref hashCode, this.Reference);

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

      EmployeeTimesheetLookupIdentifier otherIdentifier = obj as EmployeeTimesheetLookupIdentifier;
      if (otherIdentifier == null)
        return false;

      // Only the row ID counts; the mapped employee and pay type values play no part in equality.
      if (this.Reference != otherIdentifier.Reference)
        return false;

      return true;
    }

    #endregion
  }
}
