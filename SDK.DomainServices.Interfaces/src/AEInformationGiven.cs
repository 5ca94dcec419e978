/*
 * Lists the auto-enrolment letters and notices that can be recorded as given to a worker, each
 * with display text in a Description attribute and a DefaultValue attribute naming the jobholder
 * letter. The first eight members hold distinct values 0 to 7. Every member after them is an alias
 * equal to one of those values and carries the same description, so a stored value gives the same
 * text whichever name set it.
 */
using System.ComponentModel;

namespace SDK.DomainServices.Interfaces
{
    /// <summary>
    /// Default() returns the jobholder letter. The descriptions are spelled-out phrases, so
    /// GetValueFromDescription needs the full text, for example "Automatic Enrolment General
    /// Notice".
    /// </summary>
    [DefaultValue(AEInformationGiven.AutomaticEnrolmentJobHolderLetter)]
    public enum AEInformationGiven
    {
        /// <summary>
        /// The first five members take implicit values 0 to 4 in order, so reordering them changes
        /// the numbers already stored.
        /// </summary>
        [Description("Automatic Enrolment JobHolder Letter")]
        AutomaticEnrolmentJobHolderLetter
       ,[Description("Automatic Enrolment Eligible Postponement Letter")]
        AutomaticEnrolmentEligiblePostponementLetter
        ,[Description("Automatic Enrolment General Notice")]
        AutomaticEnrolmentGeneralNotice
        ,[Description("Automatic Enrolment Company Postponement Letter")]
        AutomaticEnrolmentCompanyPostponementLetter
        ,[Description("Automatic Enrolment Re-enrolment Notice")]
        AutomaticEnrolmentReenrolmentNotice,
        /// <summary>
        /// P45 is set to 5 explicitly, which is also the next implicit value after the re-enrolment
        /// notice at 4, so the sequence has no gap.
        /// </summary>
        [Description("P45")]
        P45 = 5,
        [Description("Automatic Enrolment Joint Notice")]
        JointNotice = 6,
        [Description("Automatic Enrolment Worker Notice")]
        WorkerNotice = 7,
        // The names the auto-enrolment services (Autoenrolment.DomainServices) give the letters
        // above.
        [Description("Automatic Enrolment JobHolder Letter")]
        JobholderInformation = AutomaticEnrolmentJobHolderLetter,
        [Description("Automatic Enrolment Eligible Postponement Letter")]
        EligibleJobholderPostponement = AutomaticEnrolmentEligiblePostponementLetter,
        [Description("Automatic Enrolment General Notice")]
        GeneralNotice = AutomaticEnrolmentGeneralNotice,
        [Description("Automatic Enrolment Company Postponement Letter")]
        CompanyPostponement = AutomaticEnrolmentCompanyPostponementLetter,
        /// <summary>
        /// CompanyPostponement, WorkerPostponement and Deferment all equal 3, so comparisons cannot
        /// tell them apart, and .NET does not define which of these names ToString returns for 3.
        /// </summary>
        [Description("Automatic Enrolment Company Postponement Letter")]
        WorkerPostponement = AutomaticEnrolmentCompanyPostponementLetter,
        [Description("Automatic Enrolment Company Postponement Letter")]
        Deferment = AutomaticEnrolmentCompanyPostponementLetter,
        [Description("Automatic Enrolment Re-enrolment Notice")]
        ReenrolmentDate = AutomaticEnrolmentReenrolmentNotice,
        // The spellings the AE screens (QuaviTia.ZALVADOR.Modules.AE.*) use.
        [Description("Automatic Enrolment Eligible Postponement Letter")]
        EligibleJobHolderPostponement = AutomaticEnrolmentEligiblePostponementLetter,
        /// <summary>
        /// ReEnrolment and ReenrolmentDate both equal 4, the re-enrolment notice.
        /// </summary>
        [Description("Automatic Enrolment Re-enrolment Notice")]
        ReEnrolment = AutomaticEnrolmentReenrolmentNotice
    }
}
