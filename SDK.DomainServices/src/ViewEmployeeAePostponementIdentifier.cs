using System;
using SDK.CrossCutting;
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices
{
  ///<Summary>The Auto enrolment postponement identifier.</Summary>
  public class ViewEmployeeAePostponementIdentifier : IParentIdentifier
  {

    ///<Summary>The type of data being represented in the parent. Paths will be relative to this type.</Summary>
    public string ProjectionType { get; set; }

    public int ConcurrencyToken
    {
      get;
      set;
    }


    ///<Summary>Employee Reference.</Summary>
    [AccessColumnSource("Reference")]
    public int Reference { get; set; }

    ///<Summary>Placeholder - auto Number not used in composite import</Summary>
    public int AutoNumber { get => -1; set { } }

    /// <summary>
    /// Copies only Reference. ProjectionType and ConcurrencyToken start at their defaults in the
    /// copy, so the clone still equals and hashes like the source.
    /// </summary>
    public virtual System.Object Clone()
    {
      return new ViewEmployeeAePostponementIdentifier()
      {
        Reference = this.Reference
      };
    }

    /// <summary>
    /// Only Reference feeds the hash, matching Equals. Identifiers with the same Reference
    /// therefore hash alike whatever their ProjectionType or ConcurrencyToken.
    /// </summary>
    public override int GetHashCode()
    {
      int hash = 37;

      Entity.Hash(ref hash, this.Reference);

      return hash;
    }

    private int Hash(object obj)
    {
      if (obj == null)
        return 0;

      return obj.GetHashCode();
    }

    public override bool Equals(object obj)
    {
      if (obj == null)
        return false;

      // An identifier of any other type never equals this one, even when its Reference matches.
      var other = obj as ViewEmployeeAePostponementIdentifier;
      if (other == null)
        return false;

      if (this.Reference != other.Reference)
        return false;

      return true;
    }
  }
}
