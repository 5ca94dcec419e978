/*
 * Maps a sgtbl_EmployerAENoticeReceived row holding a notice type, date received, notes and
 * scheme. The row is identified by an EmployerAENoticeReceivedIdentifier under a CompanyIdentifier
 * parent. The five mapped columns are what Clone copies and GetHashCode folds in. Validate checks
 * the UID before calling EntityValidator.
 */
using System;
using System.Collections.Generic;
using SDK.CrossCutting;
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices
{
  public class EmployerAENoticeReceivedEntityMetadata
  {
  }

  [AccessTableSource("sgtbl_EmployerAENoticeReceived")]
  [System.ComponentModel.DataAnnotations.MetadataType(typeof(EmployerAENoticeReceivedEntityMetadata))]
  public class EmployerAENoticeReceivedEntity : IDomainEntity
  {
    #region Fields

    private EmployerAENoticeReceivedIdentifier uid = new EmployerAENoticeReceivedIdentifier();
    private CompanyIdentifier parent = new CompanyIdentifier();

    #endregion

    #region Constructors

    public EmployerAENoticeReceivedEntity()
    {
      // New records default to the Updated notice type, and Clone overwrites it with the source's
      // value.
      NoticeType = AENoticeType.Updated;
    }

    #endregion

    #region Properties

    public virtual IIdentifier UID
    {
      get { return uid; }
      // Other identifier types fail the cast; null is kept and later reported by Validate.
      set { uid = (EmployerAENoticeReceivedIdentifier)value; }
    }

    public virtual IParentIdentifier Parent
    {
      get
      {
        //return company identifier
        return parent;
      }
      set
      {
        // Only restores a nulled UID. The value is not stored, so Parent stays the company
        // identifier made at construction.
        if (uid == null)
          uid = new EmployerAENoticeReceivedIdentifier();
      }
    }

    public virtual bool HasParent { get { return true; } }

    public virtual Type IdentityType { get { return typeof(EmployerAENoticeReceivedIdentifier); } }

    public virtual Type ParentIdentityType { get { return typeof(CompanyIdentifier); } }

    /// <summary>
    /// A mapped column held on the entity itself, separate from the identifier's ID.
    /// </summary>
    [AccessColumnSource("Reference")]
    public virtual int Reference { get; set; }

    [AccessColumnSource("NoticeType")]
    public virtual AENoticeType NoticeType { get; set; }

    /// <summary>
    /// Non-nullable, so an unset date reads as DateTime.MinValue.
    /// </summary>
    [AccessColumnSource("DateReceived")]
    public virtual DateTime DateReceived { get; set; }

    [AccessColumnSource("Notes")]
    public virtual string Notes { get; set; }

    /// <summary>
    /// Nullable, unlike Reference, so a row may lack a scheme.
    /// </summary>
    [AccessColumnSource("SchemeUsed")]
    public virtual int? SchemeUsed { get; set; }

    #endregion

    #region Interface Implementation

    public virtual IEnumerable<IValidationResult> Validate(IEntityValidationContext validationContext)
    {
      if (UID == null)
        yield return new ValidationResult("This entity must have a UID.", "UID", UID, Parent);

      //call any custom validation methods
      foreach (ValidationResult validationResult in EntityValidator.Validate<EmployerAENoticeReceivedEntity>(this, validationContext))
        yield return validationResult;
    }

    #endregion

    #region Object Overrides

    public virtual object Clone()
    {
      // Copies the five mapped columns only; the clone gets fresh default identifiers rather than
      // this UID or parent.
      return new EmployerAENoticeReceivedEntity()
      {
        Reference = this.Reference,
        NoticeType = this.NoticeType,
        DateReceived = this.DateReceived,
        Notes = this.Notes,
        SchemeUsed = this.SchemeUsed
      };
    }

    public override int GetHashCode()
    {
      // Seed 37 is folded with the five columns in declaration order; identity is left out of the
      // hash.
      int hashCode = 37;

      Entity.Hash(ref hashCode, this.Reference);
      Entity.Hash(ref hashCode, this.NoticeType);
      Entity.Hash(ref hashCode, this.DateReceived);
      Entity.Hash(ref hashCode, this.Notes);
      Entity.Hash(ref hashCode, this.SchemeUsed);

      return hashCode;
    }

    #endregion
  }
}
