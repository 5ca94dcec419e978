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

        public IValidationResults ValidationResults //composite validation results from all import results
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
