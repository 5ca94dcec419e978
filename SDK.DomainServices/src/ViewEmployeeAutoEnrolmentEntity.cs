using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using SDK.DomainServices.Interfaces;
using SDK.CrossCutting;

namespace SDK.DomainServices
{
  /// <summary>
  /// Empty metadata class named by the MetadataType attribute below.
  /// </summary>
  public class ViewEmployeeAutoEnrolmentEntityMetadata
  {
  }

  /// <summary>
  /// Object representation of AccessTable "view_employeeautoenrolment".
  /// </summary>
  [AccessTableSource("view_employeeautoenrolment")]
  [MetadataType(typeof(ViewEmployeeAutoEnrolmentEntityMetadata))]
  public class ViewEmployeeAutoEnrolmentEntity : IDomainEntity
  {
    #region Ctor

    /// <summary>
    /// Nothing to initialise. DateLogged and PensionScheme hold their type defaults
    /// (DateTime.MinValue and 0), and DateCompleted stays null.
    /// </summary>
    public ViewEmployeeAutoEnrolmentEntity()
    {

    }

    #endregion

    #region IDomainEntity implementation

    [Required]
    public virtual IIdentifier UID
    {
      get => uid;
      // The setter casts, so an IIdentifier of any other concrete type throws
      // InvalidCastException.
      set => uid = (ViewEmployeeAutoEnrolmentIdentifier)value;
    }
    private ViewEmployeeAutoEnrolmentIdentifier uid = new ViewEmployeeAutoEnrolmentIdentifier();

    private CompanyIdentifier parent = new CompanyIdentifier();
    public virtual IParentIdentifier Parent
    {
      set
      {
        //Parent is never set by framework logic, so the only place that we could
        //have an implementation for setting hierarchical UID is in here, by
        //making UID implement two interfaces in this case. We cannot do that yet.
        if(uid == null)
        {
          uid = new ViewEmployeeAutoEnrolmentIdentifier();
        }
      }
      get => parent;
    }//End property

    /// <summary>
    /// Every row hangs under a company. The type properties must match the uid and parent field
    /// types.
    /// </summary>
    public virtual bool HasParent => true;
    public virtual Type IdentityType => typeof(ViewEmployeeAutoEnrolmentIdentifier);
    public virtual Type ParentIdentityType => typeof(CompanyIdentifier);

    #endregion //IDomainEntity

    #region Properties

    /// <summary>
    /// Pension scheme associated with event
    /// </summary>
    [AccessColumnSource("PensionScheme")]
    public virtual int PensionScheme { get; set; }

    /// <summary>
    /// The date of Auto Enrolment event
    /// </summary>
    [AccessColumnSource("DateLogged")]
    public virtual DateTime DateLogged { get; set; }

    /// <summary>
    /// Records the most recent Auto Enrolment status 0=Enrolments 1=Postponement 2=Reinstatement 3=Opt Out 4=Refund
    /// </summary>
    [AccessColumnSource("EnrolmentType")]
    public virtual short EnrolmentType { get; set; }

    /// <summary>
    /// Records the date Auto Enrolment was completed
    /// </summary>
    [AccessColumnSource("DateCompleted")]
    public virtual DateTime? DateCompleted { get; set; }

    #endregion

    #region Clone Method

    /// <summary>
    /// Copies the four mapped columns. UID and Parent are not copied.
    /// </summary>
    public virtual System.Object Clone()
    {
      return new ViewEmployeeAutoEnrolmentEntity()
      {
        PensionScheme = this.PensionScheme,
        DateLogged = this.DateLogged,
        EnrolmentType = this.EnrolmentType,
        DateCompleted = this.DateCompleted
      };
    }

    #endregion


    #region GetHashCode

    /// <summary>
    /// Hashes all four mapped columns, starting from 37. A new column belongs here and in Clone
    /// together.
    /// </summary>
    public override int GetHashCode()
    {
      int hash = 37;

      Entity.Hash(ref hash, this.PensionScheme);
      Entity.Hash(ref hash, this.DateLogged);
      Entity.Hash(ref hash, this.EnrolmentType);
      Entity.Hash(ref hash, this.DateCompleted);

      return hash;
    }
    #endregion

    #region Validation

    public virtual IEnumerable<IValidationResult> Validate(IEntityValidationContext validationContext)
    {
      if(this.UID == null)
        yield return new ValidationResult("This entity must have a UID.", "UID", UID, Parent);

      foreach(ValidationResult error in EntityValidator.Validate(this, validationContext))
        yield return error;
    }
    #endregion //Validation
  }//End of Entity class
}//End of namespace
