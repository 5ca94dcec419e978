/*
 * Holds the filter choices for organising data: pay element types, pension schemes, and UK or
 * non-UK workers, each led by All, plus NofiltersEnum with All alone. Description attributes give
 * display text, which can differ from the member name.
 */
namespace AE.HillValley.ViewModels
{
    using System.ComponentModel;

    /// <summary>
    /// Filters to select which payElement items are visible.
    /// </summary>
    public enum PayElementFilterEnum
    {
        [Description("All")]
        All,
        /// <summary>
        /// Display text is plural while the member name is singular.
        /// </summary>
        [Description("Payments")]
        Payment,
        [Description("Deductions")]
        Deduction,
        [Description("Net Payments")]
        NetPayment,
        [Description("Qualifying Earnings")]
        QualifyingEarnings,
        [Description("Non-Qualifying Earnings")]
        NonQualifyingEarning
    }

    public enum PensionSchemeFilterEnum
    {
        [Description("All")]
        All,
        [Description("In Use")]
        InUse,
        [Description("Qualifying Scheme")]
        QualifyingScheme,
        [Description("Non-Qualifying Scheme")]
        NonQualifyingScheme
    }

    public enum UKWorkerFilterTypes
    {
        [Description("All")]
        All,
        [Description("UK Workers")]
        UKWorkers,
        [Description("Non-UK Workers")]
        NonUKWorkers
    }

    public enum NofiltersEnum
    {
        All
    }
}
