/*
 * Gives each job-holder state a value from 0 to 14, with extra names as aliases for values 0 to 3.
 * Aliased names are one value, so a switch can list only one of them as a case label, and
 * converting such a value to text may give any of its names.
 */
using System;
using System.ComponentModel;

namespace SDK.API.Interfaces.Enumerations
{
    /// <summary>
    /// The API form of the domain enum of the same name: the same members, values and
    /// descriptions, since the app services map between the two by member name.
    /// </summary>
    [DefaultValue(NotSpecified)]
    public enum JobHolderStatus
    {
        /// <summary>
        /// Value 0 has five names, NotSpecified through NotApplicable, and is the type's default,
        /// so a field never set equals NotSpecified.
        /// </summary>
        [Description("Not applicable")]
        NotSpecified = 0,

        [Description("Not applicable")]
        NotSet = NotSpecified,

        [Description("Not applicable")]
        None = NotSpecified,

        [Description("Not applicable")]
        Unknown = NotSpecified,

        [Description("Not applicable")]
        NotApplicable = NotSpecified,

        [Description("Entitled Worker")]
        EntitledWorker = 1,

        [Description("Entitled Worker")]
        Worker = EntitledWorker,

        [Description("Non-Eligible Jobholder")]
        NEJ = 2,

        /// <summary>
        /// Jobholder is an alias of NEJ, value 2, so comparing with Jobholder tests only the
        /// non-eligible state.
        /// </summary>
        [Description("Non-Eligible Jobholder")]
        Jobholder = NEJ,

        [Description("Eligible Jobholder")]
        EJ = 3,

        [Description("Eligible Jobholder")]
        Eligible = EJ,

        [Description("Eligible Jobholder")]
        EligibleJobHolder = EJ,

        /// <summary>
        /// From 4 on, each value has a single name, so converting these to and from text by name is
        /// unambiguous.
        /// </summary>
        [Description("Active Member")]
        AiActive = 4,

        [Description("On Active Membership")]
        OnActiveMembership = 5,

        [Description("Pending")]
        Pending = 6,

        [Description("Left")]
        Left = 7,

        [Description("Applying Leaving Next Pay Date")]
        ApplyingLeavingNextPayDate = 8,

        [Description("Refused Or Not Applicable")]
        RefusedOrNotApplicable = 9,

        [Description("Will Be An Active Jobholder")]
        WillBeAnActiveJobHolder = 10,

        [Description("Is An Active Jobholder")]
        IsAnActiveJobHolder = 11,

        [Description("Rejoining An Active Jobholder")]
        RejoiningAnActiveJobHolder = 12,

        [Description("Jobholder In Pay Reference Period")]
        Jobholder_InPRP = 13,

        [Description("Jobholder After Pay Reference Period")]
        Jobholder_PostPRP = 14
    }
}
