/*
 * Adapts a SubmissionSettings object to the submission-credentials interfaces the outgoing form
 * component asks for. Each property reads its value from the settings on every access, so later
 * changes to that settings object show up in later reads. AgentAddress builds a new Address from
 * the settings' agent address on each read, and SenderType translates the domain sender enum into
 * the component's enum.
 */
using QuaviTia.Payroll.ComplianceReporting.Domain;

namespace QuaviTia.Payroll.ComplianceReporting.WebServices
{
    internal class CredentialsDataProvider : ISubmissionCredentialsDataProvider1, ISubmissionCredentialsDataProvider2, ISubmissionCredentialsDataProvider3, IOutgoingFormDataProvider
    {
        private static string _userNameStatic;
        private static string _passwordStatic;

        /// <summary>
        /// Starts as a fresh default object so that a null constructor argument still leaves
        /// something to read; the getters can then use it without a null check, though the values
        /// they return may themselves be null.
        /// </summary>
        private readonly SubmissionSettings _submissionSettings = new SubmissionSettings();

        public CredentialsDataProvider(SubmissionSettings submissionSettings)
        {
            if (submissionSettings != null)
            {
                _submissionSettings = submissionSettings;
            }
        }

        public IAddress1 AgentAddress
        {
            get
            {
                // A new Address is built on each read, so callers can change it without touching
                // the settings. Because of the null-conditional reads, a missing agent address
                // gives an Address whose seven fields are all null rather than an exception.
                return new Address
                {
                    Line1 = _submissionSettings.AgentAddress?.Line1,
                    Line2 = _submissionSettings.AgentAddress?.Line2,
                    Line3 = _submissionSettings.AgentAddress?.Line3,
                    Line4 = _submissionSettings.AgentAddress?.Line4,
                    Line5 = _submissionSettings.AgentAddress?.Line5,
                    Country = _submissionSettings.AgentAddress?.Country,
                    Postcode = _submissionSettings.AgentAddress?.Postcode
                };
            }
        }

        public string AgentName => _submissionSettings.AgentName;

        public string ContactEmail => _submissionSettings.ContactEmail;

        public string ContactFax => _submissionSettings.ContactFax;

        public string ContactForenames => _submissionSettings.ContactForenames;

        public string ContactSurname => _submissionSettings.ContactSurname;

        public string ContactTelephone => _submissionSettings.ContactTelephone;

        public string ContactTitle => _submissionSettings.ContactTitle;

        public bool IsAgentSubmission => _submissionSettings.IsAgentSubmission;

        public string Password => _submissionSettings.Password;

        public string Username => _submissionSettings.Username;

        public string AgentContactForenames => _submissionSettings.AgentContactForenames;

        public string AgentContactSurname => _submissionSettings.AgentContactSurname;

        /// <summary>
        /// Only Agent maps to Agent; every other domain value maps to Employer.
        /// </summary>
        public SubmissionSenderType1 SenderType => _submissionSettings.SenderType == SubmissionSenderType.Agent
                                                       ? SubmissionSenderType1.Agent
                                                       : SubmissionSenderType1.Employer;

        /// <summary>
        /// The fields are static, so a call affects every instance of this class, not just one.
        /// </summary>
        public static void SetCredentials(string userName, string password)
        {
            _userNameStatic = userName;
            _passwordStatic = password;
        }
    }
}
