using System;
using SDK.CrossCutting;
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices
{
  /// <summary>Composite key of all of the key properties for ViewEmployeeAttachmentsEntity</summary>
  [Serializable()]
  public class ViewEmployeeAttachmentsIdentifier : IParentIdentifier
  {
    ///<Summary>The type of data being represented in the parent. Paths will be relative to this type.</Summary>
    public string ProjectionType { get; set; }

    public int ConcurrencyToken
    {
      get;
      set;
    }


    ///<Summary>Attachment Reference. I.R.S3156</Summary>
    [AccessColumnSource("Reference")]
    public int Reference { get; set; }

    ///<Summary>Attachment Instance. I.R.S3156</Summary>
    [AccessColumnSource("Instance")]
    public short Instance { get; set; }

    ///<Summary>Placeholder - auto Number not used in composite import</Summary>
    public int AutoNumber { get => -1; set { } }

    /// <summary>
    /// Copies both key parts. ProjectionType and ConcurrencyToken start at their defaults in the
    /// copy.
    /// </summary>
    public virtual System.Object Clone()
    {
      return new ViewEmployeeAttachmentsIdentifier()
      {
        Reference = this.Reference,
        Instance = this.Instance
      };
    }

    /// <summary>
    /// Reference and Instance both feed the hash, matching Equals. Rows with the same Reference but
    /// a different Instance are distinct keys.
    /// </summary>
    public override int GetHashCode()
    {
      int hash = 37;

      Entity.Hash(ref hash, this.Reference);
      Entity.Hash(ref hash, this.Instance);

      return hash;
    }

    private int Hash(object obj)
    {
      if (obj == null)
        return 0;

      return obj.GetHashCode();
    }

    /// <summary>
    /// Equal only when both Reference and Instance match and the other object is this exact
    /// identifier type.
    /// </summary>
    public override bool Equals(object obj)
    {
      if (obj == null)
        return false;

      var other = obj as ViewEmployeeAttachmentsIdentifier;
      if (other == null)
        return false;

      if (this.Reference != other.Reference)
        return false;
      if (this.Instance != other.Instance)
        return false;

      return true;
    }
  }
}
