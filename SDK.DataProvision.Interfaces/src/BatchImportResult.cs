namespace SDK.DataProvision.Interfaces
{
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Succeeds only when every import in the batch succeeded; an empty batch counts as succeeded.
    /// </summary>
    public class BatchImportResult : IBatchImportResult
    {
        public BatchImportResult() : this(new ValidationResults())
        {
        }

        /// <summary>
        /// The given collection becomes the composite target, so it should not be shared with one
        /// of the child results.
        /// </summary>
        public BatchImportResult(IValidationResults validationResults)
        {
            _validationResults = validationResults;
        }

        private readonly List<IImportResult> _results = new List<IImportResult>();

        // encapsulated results of all import operations - useful for error handling and retry processes
        public ICollection<IImportResult> ImportResults
        {
            get { return _results; }
        }

        public bool Succeeded
        {
            // True for an empty list, because Any finds no failure.
            get { return !ImportResults.Any(r => !r.Succeeded); }
        }

        private readonly IValidationResults _validationResults = new ValidationResults();

        private readonly HashSet<IImportResult> _mergedResults = new HashSet<IImportResult>();

        public IValidationResults ValidationResults //composite validation results from all import results
        {
            // Each child's errors and warnings are appended to the same collection once, on the
            // first read after the child was added.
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
