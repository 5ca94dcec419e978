/*
 * Defines a record of auto-enrolment information given to an employee, mapped to
 * sgtbl_EmployeeAEInformationGiven, together with a two-part identifier for it. Unlike the
 * company-owned entities above, the link to the owner lives inside the identifier: Reference holds
 * the employee's reference and ID is the record's own number. Reads and writes of Parent both go
 * through that Reference, copying it into or out of a single EmployeeIdentifier instance. Validate
 * checks the key before appending the shared results. Clone and GetHashCode cover the audited data
 * fields but not AccessLevel or PaymentPeriod.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Collections.Generic;
using SDK.CrossCutting;
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices
{
  /// <summary>
  /// The MetadataType attribute on the entity names this class; it is empty, so it adds no
  /// annotations.
  /// </summary>
  public class EmployeeAEInformationGivenEntityMetadata
  {
  }

  /// <summary>
  /// Versioned IDomainEntity 1
  /// </summary>
  [AccessTableSource("sgtbl_EmployeeAEInformationGiven")]
  [MetadataType(typeof(EmployeeAEInformationGivenEntityMetadata))]
  public class EmployeeAEInformationGivenEntity : IDomainEntity, IDomainEntityAccessLevel
  {
    #region Declarations

    private EmployeeAEInformationGivenIdentifier uid = new EmployeeAEInformationGivenIdentifier();
    private EmployeeIdentifier parent = new EmployeeIdentifier();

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
        uid = (EmployeeAEInformationGivenIdentifier)value;
      }
    }

    /// <inheritdoc/>
    public virtual IParentIdentifier Parent
    {
      get
      {
        // Each read refreshes the shared parent object from uid.Reference, so the returned
        // EmployeeIdentifier follows the key. Because the same instance is returned every time, a
        // caller holding an earlier result sees it change.
        if (uid != null)
          parent.Reference = uid.Reference;

        return parent;
      }
      set
      {
        if (uid == null)
        {
          uid = new EmployeeAEInformationGivenIdentifier();
        }

        // Copies the employee reference into the key: a parent with Reference 42 sets
        // uid.Reference to 42, and null sets it to 0. A non-null value that is not an
        // EmployeeIdentifier makes the as-cast yield null, and the Reference access then throws
        // NullReferenceException.
        uid.Reference = value != null ? (value as EmployeeIdentifier).Reference : 0;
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
        return typeof(EmployeeAEInformationGivenIdentifier);
      }
    }

    /// <inheritdoc/>
    public virtual Type ParentIdentityType
    {
      get
      {
        return typeof(EmployeeIdentifier);
      }
    }

    /// <inheritdoc/>
    public virtual IEnumerable<IValidationResult> Validate(IEntityValidationContext validationContext)
    {
      if (UID == null)
        yield return new ValidationResult("This entity must have a UID.", "UID", UID, Parent);

      foreach (var item in EntityValidator.Validate(this, validationContext))
        yield return item;
    }

    /// <inheritdoc/>
    public virtual short? AccessLevel { get; set; }

    /// <summary>
    /// Describes the pay period to represent the employee paid frequency.
    /// </summary>
    public virtual EmployeePaymentPeriod PaymentPeriod { get; set; }

    /// <summary>
    /// Describes the type of auto-enrolment information given.
    /// </summary>
    [Audit(AuditAreas.EmployeeDetails, AuditableField = true, IsDescriptor = true, DescriptorOrder = 2)]
    [AccessColumnSource("InformationType")]
    public virtual AEInformationGiven InformationType { get; set; }

    /// <summary>
    /// Date the information was given.
    /// </summary>
    [Audit(AuditAreas.EmployeeDetails, AuditableField = true)]
    [AccessColumnSource("DateGiven")]
    public virtual DateTime? DateGiven { get; set; }

    /// <summary>
    /// Date the information is due.
    /// </summary>
    [Audit(AuditAreas.EmployeeDetails, AuditableField = true, IsDescriptor = true, DescriptorOrder = 3)]
    [AccessColumnSource("DateDue")]
    public virtual DateTime DateDue { get; set; }

    /// <summary>
    /// SentBy holds an identifier rather than an entity. The audit attribute ties it to
    /// UserNameEntity, and Clone copies it through Entity.NestedClone rather than by plain
    /// assignment.
    /// </summary>
    [Audit(AuditAreas.EmployeeDetails, AuditableField = true, ForeignKeyEntity = new Type[] { typeof(UserNameEntity) })]
    [AccessColumnSource("SentBy")]
    public virtual IIdentifier SentBy { get; set; }

    [Audit(AuditAreas.EmployeeDetails, AuditableField = true)]
    [AccessColumnSource("SchemeUsed")]
    public virtual int? SchemeUsed { get; set; }

    [Audit(AuditAreas.EmployeeDetails, AuditableField = true)]
    [AccessColumnSource("Format")]
    public virtual CorrespondenceFormat? Format { get; set; }

    [Audit(AuditAreas.EmployeeDetails, AuditableField = true)]
    [AccessColumnSource("SchemeStartDate")]
    public virtual DateTime? SchemeStartDate { get; set; }

    /// <summary>
    /// Username of the user that sent the information.
    /// </summary>
    [AccessColumnSource("SentByUsername")]
    public virtual string SentByUsername { get; set; }

    /// <inheritdoc/>
    public virtual object Clone()
    {
      var clone = new EmployeeAEInformationGivenEntity()
      {
        InformationType = InformationType,
        DateGiven = DateGiven,
        DateDue = DateDue,
        SchemeUsed = SchemeUsed,
        Format = Format,
        SchemeStartDate = SchemeStartDate,
        SentByUsername = SentByUsername
      };

      // clone.SentBy is still null at this point, since neither the initializer nor the
      // constructor sets it; the source's SentBy is passed in as the value to copy.
      clone.SentBy = Entity.NestedClone<IIdentifier>(clone.SentBy, SentBy, true);
      return clone;
    }

    /// <inheritdoc/>
    public override int GetHashCode()
    {
      // AccessLevel and PaymentPeriod are neither copied by Clone nor hashed here, and the key is
      // not hashed either.
      int hash = 37;
      Entity.Hash(ref hash, InformationType);
      Entity.Hash(ref hash, DateGiven);
      Entity.Hash(ref hash, DateDue);
      Entity.Hash(ref hash, SentBy);
      Entity.Hash(ref hash, SchemeUsed);
      Entity.Hash(ref hash, Format);
      Entity.Hash(ref hash, SchemeStartDate);
      Entity.Hash(ref hash, SentByUsername);
      return hash;
    }

    #endregion

    #region Constructor

    public EmployeeAEInformationGivenEntity()
    {
      // Format is nullable and is set to null explicitly. DateDue is non-nullable, so it keeps
      // default(DateTime) until assigned.
      InformationType = AEInformationGiven.P45;
      Format = null;
    }
    #endregion
  }

  /// <summary>
  /// Versioned IIdentifier 1
  /// </summary>
  public class EmployeeAEInformationGivenIdentifier : IParentIdentifier
  {
    /// <inheritdoc/>
    public string ProjectionType { get; set; }

    /// <inheritdoc/>
    public int ConcurrencyToken { get; set; }

    /// <summary>
    /// System reference.
    /// </summary>
    [Audit(AuditAreas.EmployeeDetails, AuditableField = false, IsDescriptor = true, DescriptorOrder = 1, ForeignKeyEntity = new Type[] { typeof(EmployeeEntity) })]
    [AccessColumnSource("Reference")]
    public int Reference { get; set; }

    /// <summary>
    /// ID is the record's own number and backs AutoNumber, while Reference holds the owning
    /// employee's reference, which is set through Parent.
    /// </summary>
    [AccessColumnSource("ID")]
    public int ID { get; set; }

    /// <inheritdoc/>
    public int AutoNumber
    {
      get
      {
        return ID;
      }
      set
      {
        ID = value;
      }
    }

    /// <inheritdoc/>
    public virtual object Clone()
    {
      return new EmployeeAEInformationGivenIdentifier()
      {
        Reference = Reference,
        ID = ID
      };
    }

    /// <inheritdoc/>
    public override int GetHashCode()
    {
      int hash = 37;
      Entity.Hash(ref hash, Reference);
      Entity.Hash(ref hash, ID);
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

      var uid = obj as EmployeeAEInformationGivenIdentifier;

      if (uid == null)
        return false;

      // Both parts must match, so Reference 42 with ID 1 is not equal to Reference 42 with ID 2.
      // GetHashCode folds in the same two fields, which keeps hashing consistent with equality.
      if (Reference != uid.Reference)
        return false;

      if (ID != uid.ID)
        return false;

      return true;
    }

  }
}
