/*
 * Pay element categories and calculation stages.
 */
using System.ComponentModel;
using SDK.API.Interfaces.Enumerations;

namespace Autoenrolment.AppServices.Interfaces
{
    /// <summary>
    /// Each category has a display description; Unknown is 0, so it is the default.
    /// </summary>
    public enum AppServicePayElementTypes
    {
        [Description("Unknown")] Unknown,
        [Description("Payment")] Payment,
        [Description("Net Payment")] NetPayment,
        [Description("Deduction")] Deduction,
        [Description("Loan")] Loan,
        [Description("Attachment")] Attachment,
    }

    /// <summary>
    /// Calculation stage has no descriptions and defaults to Pre.
    /// </summary>
    public enum AppServicePayElementCalculationType
    {
        Pre,
        Post,
        Net
    }
}
