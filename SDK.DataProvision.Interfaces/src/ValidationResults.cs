/*
 * Stores findings in one list in insertion order; Warnings and Errors are filtered copies built on
 * each read, while ErrorsAndWarnings returns the stored list itself.
 */
using System.Collections.Generic;

namespace SDK.DataProvision.Interfaces
{
    public sealed class ValidationResults : IValidationResults
    {
        private readonly List<ValidationResult> _results = new List<ValidationResult>();

        public void Add(ValidationResult result)
        {
            _results.Add(result);
        }

        public void Add(IValidationResults results)
        {
            // Copies the other collection's combined list in its order without removing
            // duplicates, so adding the same collection twice doubles its entries.
            _results.AddRange(results.ErrorsAndWarnings);
        }

        public IList<ValidationResult> Warnings
        {
            // FindAll builds a new list on each read, so changes made to it never reach the stored
            // findings.
            get { return _results.FindAll(r => r.Category == ValidationCategory.Warning); }
        }

        public IList<ValidationResult> Errors
        {
            get { return _results.FindAll(r => r.Category == ValidationCategory.Error); }
        }

        public IList<ValidationResult> ErrorsAndWarnings
        {
            // Callers get the stored list itself, so adding to it changes this collection.
            get { return _results; }
        }
    }
}
