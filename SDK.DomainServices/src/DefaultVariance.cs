/*
 * Defines a company-owned default-variance record mapped to the sgtbl_DefaultVariances table,
 * along with its integer-keyed identifier. UID exposes the key held in a
 * DefaultVarianceIdentifier, and Parent returns a CompanyIdentifier created with the entity.
 * Validate checks the key, then appends the shared EntityValidator results. Clone and GetHashCode
 * cover only the five data properties, while the identifier bases both equality and hashing on
 * Reference alone.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Collections.Generic;
using SDK.CrossCutting;
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices
{
  /// <summary>
  /// The MetadataType attribute on the entity names this class; it declares no members, so it adds
  /// no annotations.
  /// </summary>
  public class DefaultVarianceEntityMetadata
  {
  }

  /// <summary>
  /// Versioned IDomainEntity 1
  /// </summary>
  [AccessTableSource("sgtbl_DefaultVariances")]
  [MetadataType(typeof(DefaultVarianceEntityMetadata))]
  public class DefaultVarianceEntity : IDomainEntity
  {
    #region Declarations

    private DefaultVarianceIdentifier uid = new DefaultVarianceIdentifier();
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
        // Any other IIdentifier type makes this cast throw InvalidCastException. Null passes the
        // cast and leaves uid null, which Validate then reports.
        uid = (DefaultVarianceIdentifier)value;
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
        // After any assignment to Parent, uid is non-null; a null key is replaced by a new
        // identifier whose Reference is 0.
        if (uid == null)
        {
          uid = new DefaultVarianceIdentifier();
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
        return typeof(DefaultVarianceIdentifier);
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
      // The key check runs before the shared validator. Because the method uses yield, no check
      // runs until the caller enumerates the results.
      if (UID == null)
        yield return new ValidationResult("This entity must have a UID.", "UID", UID, Parent);

      foreach (var item in EntityValidator.Validate(this, validationContext))
        yield return item;
    }

    /// <summary>
    /// Describes the name of the default variance.
    /// </summary>
    [AccessColumnSource("Description")]
    public virtual string Description { get; set; }

    /// <summary>
    /// Indicates whether this holding variance is included in variance analysis.
    /// </summary>
    [AccessColumnSource("IncForVariance")]
    public virtual bool IncludeInVarianceAnalysis { get; set; }

    /// <summary>
    /// Describes the value type of variance analysis.
    /// </summary>
    [AccessColumnSource("VarianceType")]
    public virtual VarianceType VarianceType { get; set; }

    /// <summary>
    /// Stored the value of variance analysis.
    /// </summary>
    [AccessColumnSource("VarianceAmount")]
    public virtual double? VarianceAmount { get; set; }

    /// <summary>
    /// Describes the variance analysis unit.
    /// </summary>
    [AccessColumnSource("VarianceTypeText")]
    public virtual string VarianceTypeText { get; set; }

    /// <inheritdoc/>
    public virtual object Clone()
    {
      // Only the data properties are copied. The clone gets fresh identifier and parent objects
      // from the field initializers, so it does not share this entity's key.
      return new DefaultVarianceEntity()
      {
        Description = Description,
        IncludeInVarianceAnalysis = IncludeInVarianceAnalysis,
        VarianceType = VarianceType,
        VarianceAmount = VarianceAmount,
        VarianceTypeText = VarianceTypeText
      };
    }

    /// <inheritdoc/>
    public override int GetHashCode()
    {
      // Identity is left out of the hash, so entities with the same five data values hash alike
      // whatever their UID.
      int hash = 37;
      Entity.Hash(ref hash, Description);
      Entity.Hash(ref hash, IncludeInVarianceAnalysis);
      Entity.Hash(ref hash, VarianceType);
      Entity.Hash(ref hash, VarianceAmount);
      Entity.Hash(ref hash, VarianceTypeText);
      return hash;
    }

    #endregion

    #region Constructor

    public DefaultVarianceEntity()
    {
      IncludeInVarianceAnalysis = false;
      // The literal 0 converts implicitly to any enum, so VarianceType starts at the enum's zero
      // value; Description and VarianceTypeText stay null.
      VarianceType = 0;
      VarianceAmount = 0;
    }
    #endregion
  }

  /// <summary>
  /// Versioned IIdentifier 1
  /// </summary>
  public class DefaultVarianceIdentifier : IParentIdentifier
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
        // AutoNumber is another name for Reference, so setting either one changes both.
        return Reference;
      }
      set
      {
        Reference = value;
      }
    }

    /// <inheritdoc/>
    public virtual object Clone()
    {
      return new DefaultVarianceIdentifier()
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

      var uid = obj as DefaultVarianceIdentifier;

      if (uid == null)
        return false;

      // Only Reference decides equality, so identifiers with Reference 5 and different
      // ConcurrencyToken values are equal. This matches GetHashCode, which hashes only Reference.
      if (Reference != uid.Reference)
        return false;

      return true;
    }

  }
}
