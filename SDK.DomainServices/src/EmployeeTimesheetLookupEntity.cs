/*
 * Maps a sgtbl_EmployeeTimesheetMapping row that links an employee reference and a payroll pay
 * type reference to a timesheet pay type UID. The row is identified by an
 * EmployeeTimesheetLookupIdentifier under a CompanyIdentifier parent. The three mapped columns are
 * what Clone copies and GetHashCode folds in. Validate checks the UID before calling
 * EntityValidator.
 */
using System;
using System.Collections.Generic;
using SDK.CrossCutting;
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices
{
  public class EmployeeTimesheetLookupEntityMetadata
  {
  }

  [AccessTableSource("sgtbl_EmployeeTimesheetMapping")]
  [System.ComponentModel.DataAnnotations.MetadataType(typeof(EmployeeTimesheetLookupEntityMetadata))]
  public class EmployeeTimesheetLookupEntity : IDomainEntity
  {
    #region Fields

    private EmployeeTimesheetLookupIdentifier uid = new EmployeeTimesheetLookupIdentifier();
    /// <summary>
    /// Created with the entity; the Parent setter never replaces it.
    /// </summary>
    private CompanyIdentifier parent = new CompanyIdentifier();

    #endregion

    #region Constructors

    public EmployeeTimesheetLookupEntity()
    {
    }

    #endregion

    #region Properties

    public virtual IIdentifier UID
    {
      get { return uid; }
      // Any other identifier type fails the cast; null is stored and then reported by Validate.
      set { uid = (EmployeeTimesheetLookupIdentifier)value; }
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
        // Only restores a nulled UID. The value passed in is not stored, so Parent keeps returning
        // the company identifier made at construction.
        if (uid == null)
          uid = new EmployeeTimesheetLookupIdentifier();
      }
    }

    public virtual bool HasParent { get { return true; } }

    public virtual Type IdentityType { get { return typeof(EmployeeTimesheetLookupIdentifier); } }

    public virtual Type ParentIdentityType { get { return typeof(CompanyIdentifier); } }

    /// <summary>
    /// Both references are nullable, so a row may lack either one.
    /// </summary>
    [AccessColumnSource("EmployeeReference")]
    public virtual int? EmployeeReference { get; set; }

    [AccessColumnSource("PayrollPayTypeReference")]
    public virtual int? PayrollPayTypeReference { get; set; }

    [AccessColumnSource("TimesheetPayTypeUID")]
    public virtual string TimesheetPayTypeUID { get; set; }

    #endregion

    #region Interface Implementation

    public virtual IEnumerable<IValidationResult> Validate(IEntityValidationContext validationContext)
    {
      if (UID == null)
        yield return new ValidationResult("This entity must have a UID.", "UID", UID, Parent);

      //call any custom validation methods
      foreach (ValidationResult validationResult in EntityValidator.Validate<EmployeeTimesheetLookupEntity>(this, validationContext))
        yield return validationResult;
    }

    #endregion

    #region Object Overrides

    public virtual object Clone()
    {
      // Copies the three mapped columns only; the clone has fresh default identifiers.
      return new EmployeeTimesheetLookupEntity()
      {
        EmployeeReference = this.EmployeeReference,
        PayrollPayTypeReference = this.PayrollPayTypeReference,
        TimesheetPayTypeUID = this.TimesheetPayTypeUID
      };
    }

    public override int GetHashCode()
    {
      // Seed 37 is folded with both references, then the UID string; identity is left out of the
      // hash.
      int hashCode = 37;

      Entity.Hash(ref hashCode, this.EmployeeReference);
      Entity.Hash(ref hashCode, this.PayrollPayTypeReference);
      Entity.Hash(ref hashCode, this.TimesheetPayTypeUID);

      return hashCode;
    }

    #endregion
  }
}
