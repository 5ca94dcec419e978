using System;
using SDK.CrossCutting;
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices
{
  /// <summary>Composite key of all of the key properties for ViewEmployeeAttachmentHistoryEntity</summary>
  [Serializable()]
  public class ViewEmployeeAttachmentHistoryIdentifier : IParentIdentifier
  {
    ///<Summary>The type of data being represented in the parent. Paths will be relative to this type.</Summary>
    public string ProjectionType { get; set; }

    public int ConcurrencyToken
    {
      get;
      set;
    }

    ///<Summary>Placeholder - auto Number not used in composite import</Summary>
    public int AutoNumber { get => -1; set { } }

    /// <summary>
    /// Carries no key fields, so the copy is a bare new instance. ProjectionType and
    /// ConcurrencyToken are not carried over.
    /// </summary>
    public virtual System.Object Clone()
    {
      return new ViewEmployeeAttachmentHistoryIdentifier()
      {
      };
    }

    /// <summary>
    /// No key fields feed the hash, so every instance returns 37.
    /// </summary>
    public override int GetHashCode()
    {
      int hash = 37;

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

      var other = obj as ViewEmployeeAttachmentHistoryIdentifier;
      if (other == null)
        return false;

      return true;
    }
  }
}
