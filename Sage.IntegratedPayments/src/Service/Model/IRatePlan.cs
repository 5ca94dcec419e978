namespace Sage.IntegratedPayments.Service.Model
{
    using System;

    /// <summary>
    /// A rate plan derived from the payment service
    /// </summary>
    public interface IRatePlan
    {
        /// <summary>
        /// UUID
        /// </summary>
        Guid UUID
        {
            // Generated identifier for the plan; it is distinct from ExternalId.
            get;
            set;
        }

        /// <summary>
        /// external id supplied by client
        /// </summary>
        string ExternalId
        {
            // Set by the client, so its uniqueness is not enforced by this contract.
            get;
            set;
        }

        /// <summary>
        /// Name of plan e.g. "Standard Plan"
        /// </summary>
        string Name
        {
            // Display name of the plan.
            get;
            set;
        }

        /// <summary>
        /// Description of plan
        /// </summary>
        string Description
        {
            // Free text describing the plan.
            get;
            set;
        }

        /// <summary>
        /// For audit purposes records are never destroyed
        /// This flag is set once this plan has been deleted, and is no longer accessable for use.
        /// </summary>
        bool Deleted
        {
            // Deleted plans remain stored and readable, so callers must filter on this flag rather
            // than expect the plan to be missing.
            get;
            set;
        }
    
        /// <summary>
        /// campaignCode - supplied by the databureau to identify a mailshot for billing tariff 
        /// </summary>
        string CampaignCode { get; set; }
    }
}
