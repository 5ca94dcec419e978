/*
 * Collects validation findings singly or from another collection and exposes them filtered as
 * warnings, as errors, or all together.
 */
using System.Collections.Generic;

namespace SDK.DataProvision.Interfaces
{
    public interface IValidationResults
    {
        void Add(ValidationResult result);
        void Add(IValidationResults results);
        IList<ValidationResult> Warnings { get; }
        IList<ValidationResult> Errors { get; }
        IList<ValidationResult> ErrorsAndWarnings { get; }

    }
}
