/*
 * Accumulates validation results singly or in bulk, reports whether any are errors, and can be
 * read back or reset.
 */
using System.Collections.Generic;

namespace SDK.DomainServices.Interfaces
{
    public interface ILog
    {
        void Log(IValidationResult result);
        void Log(IEnumerable<IValidationResult> results);
        bool LogHasErrors();

        List<IValidationResult> ReadLog();
        void ResetLog();
    }

}
