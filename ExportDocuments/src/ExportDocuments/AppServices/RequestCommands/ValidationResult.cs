/*
 * Holds the fields of one validation-log entry as plain auto-properties, with no checks or
 * defaults.
 */
using SDK.API.Interfaces;
using System.Collections.Generic;

namespace ExportDocuments.AppServices.RequestCommands
{
    /// <summary>
    /// Plain property holder used to add entries to the validation log.
    /// </summary>
    internal class ValidationResult : IValidationResult
    {
        public ValidationResultType ResultType { get; set; }
        public ValidationObjectType ObjectType { get; set; }
        public string EntityName { get; set; }
        /// <summary>
        /// Starts null because nothing here creates the collection, so a caller that adds names
        /// must assign one first.
        /// </summary>
        public ICollection<string> PropertyNames { get; set; }
        public string Description { get; set; }
        public string DebugInformation { get; set; }
        public int UID { get; set; }
        public int ParentUID { get; set; }
        public int Id { get; set; }
        public System.Uri Link { get; set; }
    }
}
