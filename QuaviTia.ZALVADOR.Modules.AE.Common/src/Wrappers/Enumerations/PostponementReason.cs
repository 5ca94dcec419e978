/*
 * Lists postponement reasons, each with a display label held in its Description attribute.
 */
using System.ComponentModel;

namespace AECommon.Wrappers.Enumerations
{
    [DefaultValue(PostponementReason.None)]    
    public enum PostponementReason
    {
        /// <summary>
        /// None has no explicit number, so it is 0, which also matches the DefaultValue attribute.
        /// </summary>
        [Description("")]
        None,
        [Description("Pay Spike")]
        Payspike = 64,
        [Description("New Starter")]
        NewStarter = 4,
        [Description("22nd Birthday")]
        TurnsTwentyTwo = 8
    }
}
