using System.Collections.Generic;

using SDK.DataProvision.Interfaces;

namespace SDK.DataProvision
{ 
    /// <summary>
    /// A base class that encapsulates the common processing functionality for all context independent
    /// validators.  Sub classes implement the interface of the custom validator and can attach themselves as
    /// either Callable or EventBased validators to filer modules or other classes.
    /// </summary>
    public class ContextFreeValidator : IContextFreeValidator
    {
        /// <summary>
        /// The prefix is stored as given and is prepended to every error code this validator
        /// produces.
        /// </summary>
        public ContextFreeValidator(string prefix, IFieldValidator field = null)
        {
            Prefix = prefix;
            // With no field supplied, a new FieldValidator with its own empty results is created,
            // so Field and Field.Results start non-null.
            Field = field ?? new FieldValidator { Results = new ValidationResults() };
        }

        /// <summary>
        /// The field to act upon
        /// </summary>
        public IFieldValidator Field { get; private set; }

        /// <summary>
        /// The errors
        /// </summary>
        public IList<ValidationResult> Errors
        {
            get
            {
                // Any missing link in the chain yields null rather than throwing, so callers must
                // handle a null list.
                return Field == null || Field.Results == null || Field.Results.Errors == null
                    ? null
                    : Field.Results.Errors;
            }
        }
        
        /// <summary>
        /// The prefix code used for errors coming from this validator
        /// </summary>
        public string Prefix { get; private set; }

        /// <summary>
        /// Getter for the error code string.  Concatenates the prefix and number to provide the code.
        /// </summary>
        /// <param name="code">The numeric error code</param>
        /// <returns>The full error code string including the prefix</returns>
        protected string CodeString(int code)
        {
            // No separator is inserted: prefix "VAL" with code 12 gives "VAL12", and a null prefix
            // gives just "12".
            return Prefix + code;
        }
    }
}
