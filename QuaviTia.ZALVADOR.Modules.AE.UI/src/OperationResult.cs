using SDK.API.Interfaces;

namespace AE.UI
{
    /// <summary>
    /// The outcome of a save operation, with its message and any validation errors.
    /// </summary>
    public class OperationResult
    {
        /// <summary>
        /// When Success is false, Message holds the first validation description and
        /// ValidationErrors the full set.
        /// </summary>
        public bool Success { get; set; }

        public string Message { get; set; }

        public IValidationCollection ValidationErrors { get; set; }
    }
}
