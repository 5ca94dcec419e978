namespace SDK.DataProvision.Interfaces
{
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Succeeds only when every export in the batch succeeded; an empty batch counts as succeeded.
    /// </summary>
    public class BatchExportResult : IBatchExportResult
    {
        public BatchExportResult() : this(new ValidationResults())
        {
        }

        /// <summary>
        /// The given collection becomes the composite target, so it should not be shared with one
        /// of the child results.
        /// </summary>
        public BatchExportResult(IValidationResults validationResults)
        {
            _validationResults = validationResults;
        }

        private readonly List<IExportResult> _results = new List<IExportResult>();

        // encapsulated results of all export operations - useful for error handling and retries
        public ICollection<IExportResult> ExportResults
        {
            get { return _results; }
        }

        public bool Succeeded
        {
            // True for an empty list, because Any finds no failure.
            get { return !ExportResults.Any(r => !r.Succeeded); }
        }

        private readonly IValidationResults _validationResults = new ValidationResults();

        private readonly HashSet<IExportResult> _mergedResults = new HashSet<IExportResult>();

        public IValidationResults ValidationResults //composite validation results from all export results
        {
            // Each read appends the errors and warnings of children not yet merged to the same
            // collection, so repeated reads do not duplicate entries.
            get
            {
                foreach (var result in _results)
                {
                    if (_mergedResults.Add(result))
                    {
                        _validationResults.Add(result.ValidationResults);
                    }
                }

                return _validationResults;
            }
        }
    }
}
