/*
 * Accumulates validation results in memory for later inspection. Null results are skipped by both
 * the single and batch Log calls, and LogHasErrors reports whether any entry has type Error.
 */
using System.Collections.Generic;
using System.Linq;
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices
{
    public class Logger : ILog
    {
        private List<IValidationResult> _log = new List<IValidationResult>();

        #region ILog Members

        public void ResetLog()
        {
            _log.Clear();
        }

        public void Log(IValidationResult result)
        {
            if (result == null)
            {
                return;
            }

            _log.Add(result);
        }

        public void Log(IEnumerable<IValidationResult> results)
        {
            _log.AddRange(results.Where(r => r != null));
        }

        public bool LogHasErrors()
        {
            return _log.Any(l => l.ResultType == ValidationResultType.Error);
        }

        public List<IValidationResult> ReadLog()
        {
            // Returns the internal list itself, so callers see later entries and lose theirs when
            // ResetLog clears it.
            return _log;
        }

        #endregion
    }
}
