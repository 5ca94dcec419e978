/*
 * Maps a sgtbl_EmployeeSubmissions row to an entity. The entity is identified by an
 * EmployeeSubmissionIdentifier under an EmployeeIdentifier parent, and both are created with the
 * object. FormReference and SubmittedDate are the mapped columns that Clone copies and GetHashCode
 * folds in. Validate checks the UID before handing off to EntityValidator.
 */
using System;
using System.Collections.Generic;
using SDK.CrossCutting;
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices
{
  public class EmployeeSubmissionEntityMetadata
  {
  }

  [AccessTableSource("sgtbl_EmployeeSubmissions")]
  [System.ComponentModel.DataAnnotations.MetadataType(typeof(EmployeeSubmissionEntityMetadata))]
  public class EmployeeSubmissionEntity : IDomainEntity, IDomainEntityAccessLevel
  {
    #region Fields

    /// <summary>
    /// Starts non-null, so Parent and Validate have an identifier from construction onward.
    /// </summary>
    private EmployeeSubmissionIdentifier uid = new EmployeeSubmissionIdentifier();
    private EmployeeIdentifier parent = new EmployeeIdentifier();

    #endregion

    #region Constructors

    public EmployeeSubmissionEntity()
    {
      // New submissions default to SD2 until a caller or Clone sets another form.
      FormReference = FormType.SD2;
    }

    #endregion

    #region Properties

    public virtual IIdentifier UID
    {
      get { return uid; }
      // Any other identifier type fails the cast; null passes through and is stored as is.
      set { uid = (EmployeeSubmissionIdentifier)value; }
    }

    /// <summary>
    /// The setter makes sure a UID exists and keeps a given employee as the parent, as the
    /// database load does.
    /// </summary>
    public virtual IParentIdentifier Parent
    {
      get
      {
        //return employee identifier
        return parent;
      }
      set
      {
        // Setting a parent restores a nulled UID, and a null parent is ignored so the current
        // employee identifier stays.
        if (uid == null)
          uid = new EmployeeSubmissionIdentifier();
        if (value != null)
          parent = (EmployeeIdentifier)value;
      }
    }

    public virtual bool HasParent { get { return true; } }

    public virtual Type IdentityType { get { return typeof(EmployeeSubmissionIdentifier); } }

    public virtual Type ParentIdentityType { get { return typeof(EmployeeIdentifier); } }

    public virtual short? AccessLevel { get; set; }

    public virtual EmployeePaymentPeriod PaymentPeriod { get; set; }

    [AccessColumnSource("FormReference")]
    public virtual FormType FormReference { get; set; }

    [AccessColumnSource("SubmittedDate")]
    [System.ComponentModel.DataAnnotations.Required]
    public virtual DateTime? SubmittedDate { get; set; }

    #endregion

    #region Interface Implementation

    public virtual IEnumerable<IValidationResult> Validate(IEntityValidationContext validationContext)
    {
      // Runs lazily, only when the caller enumerates the results.
      if (UID == null)
        yield return new ValidationResult("This entity must have a UID.", "UID", UID, Parent);

      //call any custom validation methods
      foreach (ValidationResult validationResult in EntityValidator.Validate<EmployeeSubmissionEntity>(this, validationContext))
        yield return validationResult;
    }

    #endregion

    #region Object Overrides

    public virtual object Clone()
    {
      // The clone gets fresh default identifiers, not this UID or parent, and AccessLevel and
      // PaymentPeriod stay unset.
      return new EmployeeSubmissionEntity()
      {
        FormReference = this.FormReference,
        SubmittedDate = this.SubmittedDate
      };
    }

    public override int GetHashCode()
    {
      // Seed 37 is folded with FormReference, then SubmittedDate. UID and parent are left out, so
      // submissions with equal form and date hash alike.
      int hashCode = 37;
      Entity.Hash(ref hashCode, this.FormReference);
      Entity.Hash(ref hashCode, this.SubmittedDate);

      return hashCode;
    }

    #endregion
  }
}
