/*
 * How far an item falls from the present in the workflow, with each value described in text.
 */
namespace Autoenrolment.AppServices.Interfaces
{
    public enum HillValleyWorkflowType
    {
        [System.ComponentModel.Description("Unknown")]
        Unknown,
        [System.ComponentModel.Description("Future")]
        Future,
        /// <summary>
        /// By their descriptions, exactly 6 weeks counts as Within6Weeks and anything longer as
        /// MoreThan6Weeks.
        /// </summary>
        [System.ComponentModel.Description("Up to and including 6 weeks")]
        Within6Weeks,
        [System.ComponentModel.Description("More than 6 weeks")]
        MoreThan6Weeks
    }
}
