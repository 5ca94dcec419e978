/*
 * Holds one employee's personal, contact, work, analysis and right-to-work details in table
 * sgtbl_EmployeePersonal, keyed by Reference. The navigation properties link the row to the
 * employee details, a picture, a cost centre, a department and absence notifications.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;


namespace QuaviTia.Payroll.Persistence.Models;

/// <summary>
/// Used when UseAttachTables = false
/// </summary>
[Table("sgtbl_EmployeePersonal")]
public class SgtblEmployeePersonal
{
    public int Reference { get; set; }

    public string Surname { get; set; }

    public string Forename { get; set; }

    public string Title { get; set; }

    public string Initials { get; set; }

    public string Address1 { get; set; }

    public string Address2 { get; set; }

    public string Address3 { get; set; }

    public string Address4 { get; set; }

    public string Address5 { get; set; }

    /// <summary>
    /// The annotation caps Postcode at 8 characters for validation and for column mapping.
    /// ContactPostcode has no such limit.
    /// </summary>
    [StringLength(8)]
    public string Postcode { get; set; }

    public string EmailAddress { get; set; }

    public string Telephone { get; set; }
    /// <summary>
    /// M=Male / F=Female
    /// </summary>
    public string Gender { get; set; }
    /// <summary>
    /// S = Single / M = Married / D = Divorced / W = Widowed
    /// </summary>
    public string MaritalStatus { get; set; }

    /// <summary>
    /// Nullable, so a missing birth date is stored as null rather than a default date.
    /// </summary>
    public DateTime? DateOfBirth { get; set; }

    public string Ninumber { get; set; }

    /// <summary>
    /// A non-nullable bool, so a new row starts with false unless this is set.
    /// </summary>
    public bool OnHoldFlag { get; set; }

    public string WorksNumber { get; set; }

    public string Contact { get; set; }

    public string Relationship { get; set; }

    public string ContactTel { get; set; }

    /// <summary>
    /// Both references are nullable ints, so a row can have no department or no cost centre
    /// reference.
    /// </summary>
    public int? DepartmentReference { get; set; }

    public int? CostCentreReference { get; set; }

    public string Ccreference { get; set; }

    public DateTime? WorkStartDate { get; set; }

    public DateTime? WorkEndDate { get; set; }

    public DateTime? WorkReturnedDate { get; set; }

    public bool? DirectorFlag { get; set; }

    public DateTime? QdpatternStartDate { get; set; }

    /// <summary>
    /// Holds a date, not a number of days. The accrued day count is in NoOfDaysHolAccrued.
    /// </summary>
    public DateTime? DaysHolAccruedToDate { get; set; }
    /// <summary>
    /// Total holiday days accrued this year
    /// </summary>
    public double? NoOfDaysHolAccrued { get; set; }

    /// <summary>
    /// Director Calculation Method AWS, AWKS etc
    /// </summary>
    public short? DirectorStatus { get; set; }

    public short? Sensitivity { get; set; }

    public string Analysis1 { get; set; }

    public string Analysis2 { get; set; }

    public string Analysis3 { get; set; }

    public string Analysis4 { get; set; }

    public string Analysis5 { get; set; }

    public DateTime? DateDirshipBegan { get; set; }

    public short? PayStatus { get; set; }

    /// <summary>
    /// Nullable, so this can hold null as well as true or false.
    /// </summary>
    public bool? UseAttachTables { get; set; }

    public string BriefNotes { get; set; }

    public DateTime? PatternStartDate { get; set; }

    /// <summary>
    /// Held as a string, not a bool.
    /// </summary>
    public string Deceased { get; set; }

    public string Country { get; set; }

    public string MobileTelephone { get; set; }

    /// <summary>
    /// A non-nullable bool that defaults to false.
    /// </summary>
    public bool Disabled { get; set; }

    public string Nationality { get; set; }

    public string EthnicOrigin { get; set; }

    public string ContactAddress1 { get; set; }

    public string ContactAddress2 { get; set; }

    public string ContactAddress3 { get; set; }

    public string ContactAddress4 { get; set; }

    public string ContactAddress5 { get; set; }

    public string ContactPostcode { get; set; }

    public string ContactMobile { get; set; }

    public string ContactEmail { get; set; }

    public string PreviousSurname { get; set; }

    public string PassportNumber { get; set; }

    public string SagePaymentsPayeeId { get; set; }

    public string CountryCode { get; set; }

    /// <summary>
    /// Both right-to-work values are nullable enums from the Common namespace, so either can be
    /// left unset as null.
    /// </summary>
    public Common.RightToWorkConfirmStatus? RightToWorkConfirmStatus { get; set; }
    public Common.RightToWorkDocumentType? RightToWorkDocumentType { get; set; }

    public DateTime? RightToWorkExpiryDate { get; set; }

    /// <summary>
    /// Defaults to false until it is set.
    /// </summary>
    public bool ContactPermissionConfirmed { get; set; }

    public virtual SgtblEmployeeDetails ReferenceNavigation { get; set; }
    /// <summary>
    /// The picture row's ReferenceNavigation points back to this class, which makes a one-to-one
    /// link on Reference.
    /// </summary>
    public virtual SgtblEmployeePicture SgtblEmployeePicture { get; set; }

    public virtual SgtblCostCentre SgtblCostCentre { get; set; }

    public virtual SgtblDepartment SgtblDepartment { get; set; }

    /// <summary>
    /// Has no initializer, so the collection is null until it is assigned or loaded.
    /// </summary>
    public virtual ICollection<SgtblEmployeeAbsenceNotification> SgtblEmployeeAbsenceNotification { get; set; }
}
