namespace Sage.IntegratedPayments.Service.Model
{
    using System.Runtime.Serialization;
    using System.ComponentModel;

    /// <summary>
    /// Represents the status of a creditor
    /// </summary>
    public enum CreditorStatus
    {
        /// <summary>
        /// This creditor has not been sent to SIPS for validation
        /// </summary>
        [EnumMember(Value = "notSubmittedToSIPS"), Description("Not submitted to SIPS")]
        NotSubmittedToSIPS,
        
        /// <summary>
        /// The details relating to the payee, have changed, and needs to be sent to SIPS again
        /// </summary>
        [EnumMember(Value = "payeeDetailsChanged"), Description("Payee details changed")]
        PayeeDetailsChanged,

        /// <summary>
        /// The details of the payee, should not be sent through SIPS
        /// </summary>
        [EnumMember(Value = "doNotPayThroughSIPS"), Description("Do not pay through SIPS")]
        DoNotPayThroughSIPS,

        /// <summary>
        /// Details have been submitted for approval
        /// </summary>
        [EnumMember(Value = "submittedForApproval"), Description("Submitted for approval")]
        SubmittedForApproval,

        /// <summary>
        /// Details were not valid, and could not be sent through SIPS
        /// </summary>
        [EnumMember(Value = "invalidPayeeDetails"), Description("Invalid payee details")]
        InvalidPayeeDetails,
        
        /// <summary>
        /// Payment awaits further signoff 
        /// </summary>
        [EnumMember(Value = "requiresApproval"), Description("Requires Approval")]
        RequiresApproval,

        /// <summary>
        /// Hold any further payment
        /// </summary>
        [EnumMember(Value = "onHold"), Description("On hold")]
        OnHold,
    
        /// <summary>
        /// Rejected
        /// </summary>
        [EnumMember(Value = "rejected"), Description("Rejected")]
        Rejected,
   
        /// <summary>
        /// Query
        /// </summary>
        [EnumMember(Value = "query"), Description("Query")]
        Query,

        /// <summary>
        /// Payment awaits further processing 
        /// </summary>
        [EnumMember(Value = "approved"), Description("Approved")]
        Approved,

        /// <summary>
        /// Unable to process for secondary bank node failure
        /// </summary>
        [EnumMember(Value = "unableToProcess"), Description("Unable to Process")]
        UnableToProcess,
        
        /// <summary>
        /// Failed internal payee checks
        /// </summary>
        [EnumMember(Value = "failedInternalChecks"), Description("Failed internal payee checks")]
        FailedInternalChecks
    }
}
