using System;
using System.Collections.Generic;

namespace QuaviTia.Payroll.Persistence.Models;

/// <summary>
/// One membership of one employee in one pension scheme, identified by EmployeeRef, SchemeRef and
/// JoinedScheme together.
/// </summary>
public class SgtblEmployeePensions
{
    public int EmployeeRef { get; set; }

    public short SchemeRef { get; set; }

    /// <summary>
    /// Part of the identity that the year-to-date rows use to link back here, so changing it leaves
    /// those rows orphaned.
    /// </summary>
    public DateTime JoinedScheme { get; set; }

    public bool? ProviderNotifiedJoined { get; set; }

    /// <summary>
    /// Null means the employee is still in the scheme.
    /// </summary>
    public DateTime? LeftScheme { get; set; }

    public bool? ProviderNotifiedLeft { get; set; }

    public double? EmployeeAmount { get; set; }

    public double? EmployerAmount { get; set; }

    public double? Avcamount { get; set; }

    public double? SalarySacrificeAmount { get; set; }

    /// <summary>
    /// The Advanced amounts hold the part of each contribution paid ahead for holiday periods, next
    /// to the normal amount.
    /// </summary>
    public double? EmployeeAmountAdvanced { get; set; }

    public double? EmployerAmountAdvanced { get; set; }

    public double? AvcamountAdvanced { get; set; }

    public double? SalarySacrificeAmountAdvanced { get; set; }
    /// <summary>
    /// true when its the primary scheme
    /// </summary>
    public bool? PrimaryScheme { get; set; }
    /// <summary>
    /// Employee Reference for that scheme
    /// </summary>
    public string EmployeeSchemeRef { get; set; }
    /// <summary>
    /// True if local
    /// </summary>
    public bool LocalPension { get; set; }
    /// <summary>
    /// Local AVC amount
    /// </summary>
    public double? LocalAvcamount { get; set; }

    public string LocalAvctype { get; set; }
    /// <summary>
    /// EmployerPercFix is TRUE if ER is a % of Gross
    /// </summary>
    public string EmployerPercFixFlag { get; set; }
    /// <summary>
    /// The Percentage for the ER contributions
    /// </summary>
    public double? EmployerPercFix { get; set; }
    /// <summary>
    /// true if EE is a percentage.
    /// </summary>
    public string EmployeePercFixFlag { get; set; }
    /// <summary>
    /// EE Percentage
    /// </summary>
    public double? EmployeePercFix { get; set; }

    /// <summary>
    /// A short code; the Override amounts that follow are the ones it decides between.
    /// </summary>
    public short? Override { get; set; }

    public double? EmployeeOverrideAmount { get; set; }

    public double? EmployerOverrideAmount { get; set; }

    public double? DeferredEmployeeAmount { get; set; }

    public double? DeferredEmployerAmount { get; set; }

    public bool? DeductDeferredAmounts { get; set; }

    public DateTime? DeferredLeftScheme { get; set; }

    /// <summary>
    /// Employee Has Signed a Contract To Join The Company Scheme
    /// as pecified by the EU
    /// </summary>
    public bool? ContractuallyEnrolled { get; set; }

    /// <summary>
    /// Date Employee Achieved Active Membership
    /// as Specified by the EU
    /// </summary>
    public DateTime? ActiveMembershipAchieved { get; set; }

    public double? LocalEmployeeApcamount { get; set; }

    public double? LocalEmployerApcamount { get; set; }

    public double? EmployeeApcamount { get; set; }

    public double? EmployeeApcamountAdvanced { get; set; }

    public double? EmployerApcamount { get; set; }

    public double? EmployerApcamountAdvanced { get; set; }

    /// <summary>
    /// Earnings Above Anual Threshold For Employee.
    /// </summary>
    public double? EmployeePensionableEarnings { get; set; }

    public double? EmployerPensionableEarnings { get; set; }

    /// <summary>
    /// Earnings Above Anual Threshold For Employee. On Holiday
    /// </summary>
    public double? EmployeePensionableEarningsHol { get; set; }

    public double? EmployerPensionableEarningsHol { get; set; }

    public virtual SgtblEmployeeDetails EmployeeRefNavigation { get; set; }

    /// <summary>
    /// Starts as an empty set, so code may add to it without a null check on a new object.
    /// </summary>
    public virtual ICollection<SgtblEmployeePensionsYtds> SgtblEmployeePensionsYtds { get; set; } = new HashSet<SgtblEmployeePensionsYtds>();

    /// <summary>
    /// Links to the scheme through SchemeRef.
    /// </summary>
    public virtual SgtblPensionScheme PensionScheme { get; set; }
}
