/*
 * Wraps one search suggestion string behind ISearchSuggestion.
 */
namespace Sage.IntegratedPayments.Service {
    public class SearchSuggestion
        : Model.ISearchSuggestion {
        public string Suggestion { get; set; }
    }
}
