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
        [Description("P45")]
        P45 = 5
    }
}
