/*
 * Auto-enrolment setup: staging dates, employee grouping, a default scheme, a letter code,
 * postponement settings, activation and phasing confirmation. It also holds a contact's name, job
 * title, five address lines, postcode, email and telephone.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace QuaviTia.Payroll.Persistence.Models;

[ExcludeFromCodeCoverage]
public class SgtblAutoEnrolmentSettings
{
    public int Id { get; set; }

    /// <summary>
    /// Stored separately from StagingDate, and either one may be null.
    /// </summary>
    public DateTime? TprstagingDate { get; set; }

    public DateTime? StagingDate { get; set; }

    public short? GroupEmployeesBy { get; set; }

    public short? DefaultPensionScheme { get; set; }

    public string LetterCode { get; set; }

    public string ContactSurname { get; set; }

    public string ContactForename { get; set; }

    public string ContactJobTitle { get; set; }

    public string ContactAddress1 { get; set; }

    public string ContactAddress2 { get; set; }

    public string ContactAddress3 { get; set; }

    public string ContactAddress4 { get; set; }

    public string ContactAddress5 { get; set; }

    public string ContactPostcode { get; set; }

    public string ContactEmailAddress { get; set; }

    public string ContactTelephone { get; set; }

    /// <summary>
    /// The postponement fields are nullable ints, so null stays distinct from zero.
    /// </summary>
    public int? PostponeNewStarters { get; set; }

    public int? PostponePaySpike { get; set; }

    public int? PostponeTwentyTwo { get; set; }

    public int? StagingDatePostponementType { get; set; }

    /// <summary>
    /// These flags are bool?, so null is a third state besides true and false.
    /// </summary>
    public bool? AutoenrolmentActivated { get; set; }

    public bool? PhasingUserConfirmed { get; set; }

    public DateTime? PhasingConfirmationYearEnd { get; set; }
}
