/*
 * Defines a company-owned department record mapped to the sgtbl_Department table, holding a short
 * reference code and a name, together with its integer-keyed identifier. The entity keeps its key
 * in a DepartmentIdentifier behind UID and returns a CompanyIdentifier as Parent. Validate
 * enforces the length limits on the code and name before appending the shared EntityValidator
 * results. Clone and GetHashCode cover only the two string properties.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Collections.Generic;
using SDK.CrossCutting;
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices
{
  /// <summary>
  /// The MetadataType attribute on the entity names this class; it has no members, so it adds no
  /// annotations.
  /// </summary>
  public class DepartmentEntityMetadata
  {
  }

  /// <summary>
  /// Versioned IDomainEntity 1
  /// </summary>
  [AccessTableSource("sgtbl_Department")]
  [MetadataType(typeof(DepartmentEntityMetadata))]
  public class DepartmentEntity : IDomainEntity
  {
    #region Declarations

    private DepartmentIdentifier uid = new DepartmentIdentifier();
    private CompanyIdentifier parent = new CompanyIdentifier();

    #endregion
    #region Public Interface

    /// <inheritdoc/>
    public virtual IIdentifier UID
    {
      get
      {
        return uid;
      }
      set
      {
        // A null value leaves uid null, which Validate reports; any other identifier type makes
        // the cast throw.
        uid = (DepartmentIdentifier)value;
      }
    }

    /// <inheritdoc/>
    public virtual IParentIdentifier Parent
    {
      get
      {
        return parent;
      }
      set
      {
        if (uid == null)
        {
          uid = new DepartmentIdentifier();
        }
      }
    }

    /// <inheritdoc/>
    public virtual bool HasParent
    {
      get
      {
        return true;
      }
    }

    /// <inheritdoc/>
    public virtual Type IdentityType
    {
      get
      {
        return typeof(DepartmentIdentifier);
      }
    }

    /// <inheritdoc/>
    public virtual Type ParentIdentityType
    {
      get
      {
        return typeof(CompanyIdentifier);
      }
    }

    /// <inheritdoc/>
    public virtual IEnumerable<IValidationResult> Validate(IEntityValidationContext validationContext)
    {
      if (UID == null)
        yield return new ValidationResult("This entity must have a UID.", "UID", UID, Parent);

      // Null or empty references are skipped here. A reference such as "ABCD" (length 4) yields
      // the maximum-length-3 result, but only when the context asks for DepartmentReference to be
      // validated.
      if (validationContext.ShouldValidate("DepartmentReference") && !string.IsNullOrEmpty(DepartmentReference) && DepartmentReference.Length > 3)
        yield return new ValidationResult(string.Format("This field has a maximum length of {0}.", 3), "DepartmentReference", UID, Parent);

      // The name follows the same rule with a limit of 30: a 31-character name yields one result,
      // while a null or empty name yields none.
      if (validationContext.ShouldValidate("DepartmentName") && !string.IsNullOrEmpty(DepartmentName) && DepartmentName.Length > 30)
        yield return new ValidationResult(string.Format("This field has a maximum length of {0}.", 30), "DepartmentName", UID, Parent);

      foreach (var item in EntityValidator.Validate(this, validationContext))
        yield return item;
    }

    /// <summary>
    /// Holds the unique reference for the department.
    /// </summary>
    [StringLength(3, MinimumLength = -1, ErrorMessage = "")]
    [AccessColumnSource("DepartmentReference")]
    public virtual string DepartmentReference { get; set; }

    /// <summary>
    /// Stores the department name.
    /// </summary>
    [StringLength(30, MinimumLength = -1, ErrorMessage = "")]
    [AccessColumnSource("DepartmentName")]
    public virtual string DepartmentName { get; set; }

    /// <inheritdoc/>
    public virtual object Clone()
    {
      // The clone receives new default identifier and parent objects from the field initializers
      // rather than this entity's key.
      return new DepartmentEntity()
      {
        DepartmentReference = DepartmentReference,
        DepartmentName = DepartmentName
      };
    }

    /// <inheritdoc/>
    public override int GetHashCode()
    {
      // The key is not hashed, so departments with equal reference and name strings hash alike.
      int hash = 37;
      Entity.Hash(ref hash, DepartmentReference);
      Entity.Hash(ref hash, DepartmentName);
      return hash;
    }

    #endregion
  }

  /// <summary>
  /// Versioned IIdentifier 1
  /// </summary>
  public class DepartmentIdentifier : IParentIdentifier
  {
    /// <inheritdoc/>
    public string ProjectionType { get; set; }

    /// <inheritdoc/>
    public int ConcurrencyToken { get; set; }

    /// <summary>
    /// System reference.
    /// </summary>
    [AccessColumnSource("Reference")]
    public int Reference { get; set; }

    /// <inheritdoc/>
    public int AutoNumber
    {
      get
      {
        return Reference;
      }
      set
      {
        // AutoNumber and Reference read and write the same stored value.
        Reference = value;
      }
    }

    /// <inheritdoc/>
    public virtual object Clone()
    {
      return new DepartmentIdentifier()
      {
        Reference = Reference
      };
    }

    /// <inheritdoc/>
    public override int GetHashCode()
    {
      int hash = 37;
      Entity.Hash(ref hash, Reference);
      return hash;
    }

    private int Hash(object obj)
    {
      if (obj == null) return 0;

      return obj.GetHashCode();
    }

    /// <inheritdoc/>
    public override bool Equals(object obj)
    {
      if (obj == null)
        return false;

      var uid = obj as DepartmentIdentifier;

      if (uid == null)
        return false;

      // Equality rests on Reference alone, which matches GetHashCode; ProjectionType and
      // ConcurrencyToken play no part.
      if (Reference != uid.Reference)
        return false;

      return true;
    }

  }
}
