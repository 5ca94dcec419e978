using System;
using System.Collections.Generic;
using SDK.API.Interfaces;
using SDK.API.Interfaces.Enumerations;

namespace Autoenrolment.AppServices.Interfaces.DTOs
{
    /// <summary>
    /// DTO used to transport Opt-Out information between Software and Controls.
    /// </summary>
    public class OptOutDTO : IDTO
    {
        /// <summary>
        /// Gets or sets the Employee's Client Identifier.
        /// </summary>
        /// <value>The employee.</value>
        public IClientIdentifier Employee { get; set; }

        /// <summary>
        /// Gets or sets the Employee's Job Holder Status.
        /// </summary>
        /// <value>The employee's job holder status.</value>
        public JobHolderStatus JobHolderStatus { get; set; }

        /// <summary>
        /// Gets or sets the employee's Auto Enrolment Status.
        /// </summary>
        /// <value>The Employee's Auto Enrolment Status</value>
        public AutoEnrolmentStatus AutoEnrolmentStatus { get; set; }

        /// <summary>
        /// Gets or sets the Employee's Pension Scheme Client Identifier.
        /// </summary>
        /// <value>The employee's Pension Scheme's Client Identifer</value>
        public IClientIdentifier PensionScheme { get; set; }

        /// <summary>
        /// Gets or sets the date of the Opt-Out request.
        /// </summary>
        /// <value>The received.</value>
        public DateTime OptOutNoticeReceived { get; set; }

        /// <summary>
        /// Gets or sets if the Opt-Out was Extended from the intital 1 month request.
        /// </summary>
        /// <value>``true`</value>
        public bool Extended { get; set; }

        /// <summary>
        /// Gets or sets if the Opt-Out request is requesting a contribution refund.
        /// </summary>
        /// <value>`true`.</value>
        public bool RefundContribution { get; set; }

        /// <summary>
        /// Gets or sets the expected money back for an Employee's pension contribution
        /// </summary>
        public double? EmployeeRefundAmount { get; set; }

        /// <summary>
        /// Gets or sets the expected money back for an Employer's pension contribution
        /// </summary>
        public double? EmployerRefundAmount { get; set; }

        /// <summary>
        /// Returns TRUE if this Refund is to be paid directly by the Provider.
        /// </summary>
        public bool RefundPaidDirectlyByProvider { get; set; }

        /// <summary>
        /// Employee's full name 
        /// </summary>
        public string EmployeeName { get; set; }

        /// <summary>
        /// File paths for documentation that has been supplied with the opt out
        /// </summary>
        public IEnumerable<string> OptionalDocumentationFilePaths { get; set; }

        /// <summary>
        /// The Employee's Nino if available, as a fall back the Employee's Reference Number is used.
        /// </summary>
        public string EmployeeAlternativeUniqueId { get; set; }

        #region IDTO Implementation
        /// <summary>
        /// Client identifier.
        /// </summary>
        public IClientIdentifier UID { get; set; }

        /// <summary>
        /// Client identifier for the parent DTO (null if the DTO does not have a parent).
        /// </summary>
        public IClientIdentifier Parent { get; set; }

        /// <summary>
        /// Validates the DTO.
        /// </summary>
        public ICollection<IPropertyValidator> Validators { get; set; }
        #endregion
    }
}
