/*
 * Identifies one row by a single integer Reference. Equals and GetHashCode both read only
 * Reference, so two instances with the same Reference compare equal and hash alike whatever their
 * ProjectionType or ConcurrencyToken hold. Clone carries over only Reference.
 */
using System;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using System.Linq.Expressions;
using SDK.CrossCutting;

namespace SDK.DomainServices
{
  public class ViewPayslipDeductionsIdentifier : IParentIdentifier, IIdentifier, ICloneable
  {
    public string ProjectionType { get; set; }
    public int ConcurrencyToken { get; set; }
    public virtual object Clone()
    {
      return new ViewPayslipDeductionsIdentifier
      {
		Reference = this.Reference,
      };
    }
    public override int GetHashCode()
    {
      unchecked
      {
        int hash = 37;
        Entity.Hash(ref hash, Reference);
        return hash;
      }
    }
    private int Hash(object obj)
    {
        if (obj == null) { return 0; }
        return obj.GetHashCode();
    }
    public override bool Equals(object obj)
    {
      if (obj == null) return false;
      ViewPayslipDeductionsIdentifier value = obj as ViewPayslipDeductionsIdentifier;
      if (value == null) return false;
      if (this.Reference != value.Reference) return false;
      return true;
    }
    [AccessColumnSource("Reference")]
    public int Reference { get; set; }
    /// <summary>
    /// Always reads -1, and any assigned value is discarded.
    /// </summary>
    public int AutoNumber { get { return -1; } set { } }
  }
}
