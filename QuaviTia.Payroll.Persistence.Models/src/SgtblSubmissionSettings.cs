/*
 * Holds one row of submission settings: credentials, contact details, optional agent name and
 * address, and switches for messages and update checks. The non-nullable bools default to false on
 * a new instance, while AutoUpdateCheck and OnOrBeforeRelaxation are nullable and start null.
 */
using System.Diagnostics.CodeAnalysis;

namespace QuaviTia.Payroll.Persistence.Models
{
    [ExcludeFromCodeCoverage]
    public class SgtblSubmissionSettings
    {
        public int Id { get; set; }
        public string DigitalCertificate { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
        public string ContactTitle { get; set; }
        public string ContactForenames { get; set; }
        public string ContactSurname { get; set; }
        public string ContactPhone { get; set; }
        public string ContactEmail { get; set; }
        public string ContactFax { get; set; }
        /// <summary>
        /// The Agent fields are separate strings. Nothing here requires or clears them according to
        /// SubmitAsAgent.
        /// </summary>
        public bool SubmitAsAgent { get; set; }
        public string AgentName { get; set; }
        public string AgentAdd1 { get; set; }
        public string AgentAdd2 { get; set; }
        public string AgentAdd3 { get; set; }
        public string AgentAdd4 { get; set; }
        public string AgentAdd5 { get; set; }
        public string AgentPostcode { get; set; }
        public string AgentCountry { get; set; }
        /// <summary>
        /// SupressMessages is spelled as it stands, and code that binds by name must use that
        /// spelling.
        /// </summary>
        public bool SupressMessages { get; set; }
        public bool ClearCarFlag { get; set; }
        public bool CheckForNewMessages { get; set; }
        public bool? AutoUpdateCheck { get; set; }
        public string AgentContactForename { get; set; }
        public string AgentContactSurname { get; set; }
        public bool? OnOrBeforeRelaxation { get; set; }
    }
}
