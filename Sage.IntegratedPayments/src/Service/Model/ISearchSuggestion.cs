namespace Sage.IntegratedPayments.Service.Model
{
    /// <summary>
    /// Insteractive search suggestions defintion
    /// </summary>
    public interface ISearchSuggestion
    {
        /// <summary>
        /// One suggestion string for interactive search.
        /// </summary>
        string Suggestion { get; set; }
    }
}
