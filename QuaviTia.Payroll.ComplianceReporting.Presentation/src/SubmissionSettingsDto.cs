/*
 * Holds the submission settings that cross the presentation boundary, together with two enums they
 * use. The AutoMap attribute with ReverseMap lets AutoMapper convert to and from the domain
 * SubmissionSettings by matching member names. Most members are plain auto-properties. The
 * exception is SenderType, which is derived from IsAgentSubmission rather than stored.
 */
using AutoMapper;
using QuaviTia.Payroll.ComplianceReporting.Domain;
using QuaviTia.Payroll.Shared.Presentation;

namespace QuaviTia.Payroll.ComplianceReporting.Presentation
{
    public enum NonPAYETaxReferenceType
    {
        None = 0,
        COTAXRef = 1,
        SelfAssessmentUTR = 2
    }

    /// <summary>
    /// The members carry explicit values that are not sequential, so code should compare by enum
    /// member rather than by ordinal position.
    /// </summary>
    public enum SubmissionSenderType
    {
        Employer = 6,
        Agent = 2
    }

    [AutoMap(typeof(SubmissionSettings), ReverseMap = true)]
    public class SubmissionSettingsDto
    {
        /// <summary>
        /// SenderType is read-only and recomputed on every read. With IsAgentSubmission set to true
        /// it returns Agent (2), and with false it returns Employer (6).
        /// </summary>
        public SubmissionSenderType SenderType
        {
            get => IsAgentSubmission ? SubmissionSenderType.Agent : SubmissionSenderType.Employer;
        }

        public string AgentName { get; set; }
        public string ContactEmail { get; set; }    
        public string ContactFax { get; set; }
        public string ContactForenames { get; set; }
        public string ContactSurname { get; set; }
        public string ContactTelephone { get; set; }
        public string ContactTitle { get; set; }
        public bool IsAgentSubmission { get; set; }
        public string Password { get; set; }
        public string Username { get; set; }
        public string AgentContactForenames { get; set; }
        public string AgentContactSurname { get; set; }
        public string TaxDistrict { get; set; }
        public string TaxReference { get; set; }

        /// <summary>
        /// These are typed as AddressDto, so AutoMapper needs a map between AddressDto and the
        /// matching domain address type to fill them.
        /// </summary>
        public AddressDto AgentAddress { get; set; }
        public virtual AddressDto EmployerAddress { get; set; }
        public virtual string EmployerName { get; set; }

        public string AccountsOfficeReference { get; set; }
        public string ECON { get; set; }
        public string NonPAYETaxReference { get; set; }
        /// <summary>
        /// Holds the kind of non-PAYE reference next to the reference text. None (0) is the enum's
        /// default value when nothing is set.
        /// </summary>
        public NonPAYETaxReferenceType NonPAYETaxReferenceType { get; set; }

        public bool SupressMessages { get; set; }
        public bool ClearCarFlag { get; set; }

        public bool CheckForNewMessages { get; set; }
    }
}
