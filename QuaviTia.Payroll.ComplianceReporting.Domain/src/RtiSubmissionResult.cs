/*
 * Holds the outcome of an RTI submission. All three properties are get-only and set once in the
 * constructor, so a result cannot change after creation. It is Serializable like the argument
 * type.
 */
using System;

namespace QuaviTia.Payroll.ComplianceReporting.Domain
{
    [Serializable]
    public class RtiSubmissionResult
    {
        public RtiSubmissionResult(bool success, string resultText, bool disconnected)
        {
            Success = success;
            ResultText = resultText;
            Disconnected = disconnected;
        }

        public bool Success { get; }

        public bool Disconnected { get; }

        public string ResultText { get; }
    }
}
