/*
 * Holds the settings for submitting returns and checks them with FluentValidation.
 * SubmissionSettings is a mutable property bag whose only computed member is SenderType, derived
 * from IsAgentSubmission. SubmissionSettingsValidator requires the employer references, the HMRC
 * credentials and the contact details. It adds the agent name and address rules only when
 * IsAgentSubmission is true.
 */
using FluentValidation;
using QuaviTia.Payroll.Domain.Core.Model;

namespace QuaviTia.Payroll.ComplianceReporting.Domain
{
    public class SubmissionSettings
    {
        /// <summary>
        /// Derived rather than stored, with no setter: when IsAgentSubmission is true the result is
        /// Agent (2), and otherwise it is Employer (6).
        /// </summary>
        public SubmissionSenderType SenderType
        {
            get { return IsAgentSubmission ? SubmissionSenderType.Agent : SubmissionSenderType.Employer; }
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

        public Address AgentAddress { get; set; }

        public virtual Address EmployerAddress { get; set; }

        public virtual string EmployerName { get; set; }

        public string AccountsOfficeReference { get; set; }

        public string ECON { get; set; }

        public string NonPAYETaxReference { get; set; }

        public NonPAYETaxReferenceType NonPAYETaxReferenceType { get; set; }

        public bool SupressMessages { get; set; }

        public bool ClearCarFlag { get; set; }

        public bool CheckForNewMessages { get; set; }
    }

    public class SubmissionSettingsValidator : AbstractValidator<SubmissionSettings>
    {
        public SubmissionSettingsValidator()
        {
            // For strings, NotEmpty fails on null, empty and whitespace-only values, so each of
            // these fields must contain visible text to pass.
            RuleFor(settings => settings.AccountsOfficeReference).NotEmpty()
                .WithMessage("Accounts office reference is required.");
            RuleFor(settings => settings.TaxDistrict).NotEmpty().WithMessage("Tax District is required.");
            RuleFor(settings => settings.TaxReference).NotEmpty().WithMessage("Tax Reference is required.");
            RuleFor(settings => settings.Username).NotEmpty().WithMessage("HMRC Username is required.");
            RuleFor(settings => settings.Password).NotEmpty().WithMessage("HMRC Password is required.");
            RuleFor(settings => settings.ContactTitle).NotEmpty().WithMessage("Contact Title is required.");
            RuleFor(settings => settings.ContactForenames).NotEmpty().WithMessage("Contact Forenames is required.");
            RuleFor(settings => settings.ContactSurname).NotEmpty().WithMessage("Contact Surname is required.");
            RuleFor(settings => settings.ContactTelephone).NotEmpty().WithMessage("Contact Telephone is required.");
            RuleFor(settings => settings.ContactEmail).NotEmpty().WithMessage("Contact Email is required.");

            // These rules run only for agent submissions; employer submissions skip the AgentName
            // and AgentAddress checks entirely. AgentName has no custom message, so
            // FluentValidation's default text is reported for it.
            When(settings => settings.IsAgentSubmission, () =>
            {
                RuleFor(settings => settings.AgentName).NotEmpty();
                // DependentRules runs the Line1 and Postcode checks only after AgentAddress passes
                // NotNull. A null address therefore reports just "Agent details are required." and
                // the nested lookups through AgentAddress are never attempted.
                RuleFor(settings => settings.AgentAddress).NotNull().WithMessage("Agent details are required.")
                    .DependentRules(() =>
                    {
                        RuleFor(settings => settings.AgentAddress.Line1).NotEmpty();
                        RuleFor(settings => settings.AgentAddress.Postcode).NotEmpty();
                    });
            });
        }
    }
}
