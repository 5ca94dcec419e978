using System;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using System.Linq.Expressions;
using SDK.CrossCutting;

namespace SDK.DomainServices
{
  public class ViewPayslipLoansIdentifier : IParentIdentifier, IIdentifier, ICloneable
  {
    public string ProjectionType { get; set; }
    public int ConcurrencyToken { get; set; }
    public virtual object Clone()
    {
      return new ViewPayslipLoansIdentifier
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
      // The as cast turns any other type into null and so into false, including the deductions
      // identifier with the same Reference.
      ViewPayslipLoansIdentifier value = obj as ViewPayslipLoansIdentifier;
      if (value == null) return false;
      if (this.Reference != value.Reference) return false;
      return true;
    }
    [AccessColumnSource("Reference")]
    public int Reference { get; set; }
    public int AutoNumber { get { return -1; } set { } }
  }
}
