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

        public IValidationResults ValidationResults //composite validation results from all export results
        {
            // Each read appends every child's errors and warnings to the same collection, so the
            // count grows with repeated reads.
            get
            {
                foreach (var result in _results)
                {
                    _validationResults.Add(result.ValidationResults);
                }

                return _validationResults;
            }
        }
    }
}
