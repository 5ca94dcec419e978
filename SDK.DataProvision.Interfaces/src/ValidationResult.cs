namespace SDK.DataProvision.Interfaces
{
    /// <remarks>
    /// This class is the parent of ValidationResultError and ValidationResultWarning. This allows us to use one type to handle both ValidationResultErrors and
    /// ValidationResultWarnings. This is useful to be able to return list of either or both from a function.
    /// </remarks>
    public abstract class ValidationResult
    {
        /// <summary>
        /// Get the category (error, warning, validation result) for this validation message.
        /// </summary>
        public abstract ValidationCategory Category { get; }

        /// <summary>
        /// Get the location where this finding was detected (in contract or data).
        /// </summary>
        public string Location { get { return _location; } }
        private readonly string _location;

        /// <summary>
        /// Get the description of this validation finding.
        /// </summary>
        public string Description { get { return _description; } }
        private readonly string _description;

        /// <summary>
        /// Get a unique code associate with this finding.
        /// </summary>
        public string Code { get { return _code; } }
        private readonly string _code;

        /// <summary>
        /// A common base class for validation messages. This constructor is protected to ensure that all ValidationResults will be errors or warnings.
        /// </summary>
        /// <param name="code">A unique code.</param>
        /// <param name="description">A human-readable description.</param>
        /// <param name="location">The location (DSD, Dataflow, Dataset, etc.)</param>
        protected ValidationResult(string code, string description, string location) 
        {
            // The fields are readonly, so a result's equality and hash code never change after
            // construction, and it stays findable in hash sets and dictionaries.
            _location = location;
            _description = description;
            _code = code;
        }

        public static bool operator==(ValidationResult lhs, ValidationResult rhs)
        {
            // ReferenceEquals is used instead of == so these checks do not call this operator
            // again and recurse. It also makes two nulls equal.
            if (ReferenceEquals(lhs, rhs))
                return true;

            // Exactly one side is null here, so the two results differ.
            if (ReferenceEquals(lhs, null) || ReferenceEquals(rhs, null))
                return false;

            // Category is compared too, so an error and a warning with the same code, description
            // and location are not equal.
            return lhs.Category == rhs.Category
                && lhs.Location == rhs.Location
                && lhs.Description == rhs.Description
                && lhs.Code == rhs.Code;
        }

        public static bool operator!=(ValidationResult lhs, ValidationResult rhs)
        {
            return !(lhs == rhs);
        }

        /// <summary>
        /// Any other type becomes null through the cast, and since this instance is not null, it
        /// compares unequal.
        /// </summary>
        public override bool Equals(object obj)
        {
            return Equals(obj as ValidationResult);
        }

        public bool Equals(ValidationResult other)
        {
            return (this == other);
        }

        /// <summary>
        /// This hashes the same four values that == compares, so equal results always hash alike.
        /// The anonymous type also copes with null strings.
        /// </summary>
        public override int GetHashCode()
        {
            return new { Location, Description, Code, Category }.GetHashCode();
        }
    }

    /// <summary>
    /// Represent an error detected during a validation step.
    /// </summary>
    /// <remarks>
    /// Abnormal behavior reported by a ValidationResultError means that the validation step failed. The contract (or data) is considered bad until the validation error is resolved.
    /// </remarks>
    public sealed class ValidationResultError : ValidationResult
    {
        /// <summary>
        /// Each subclass returns a fixed category, so the concrete type alone decides the Category
        /// part of equality and hashing.
        /// </summary>
        public override ValidationCategory Category { get { return ValidationCategory.Error; } }

        /// <summary>
        /// Create a new instance of a ValidationResultError class.
        /// </summary>
        /// <param name="code">A code for programmatic identification and handling of this finding.</param>
        /// <param name="description">A human-readable description of this finding.</param>
        /// <param name="location">The member at location in contract or data where this finding was detected.</param>
        /// <remarks>
        /// Validation errors should describe what is wrong (with what AND how).
        /// "Customer code 'Z0001' is not described by Codelist 'CustomerCode'." 
        /// instead of 
        /// "Invalid 'Z0001'. Bad, bad, bad."
        /// 
        /// Specific information about codelist, AND the invalid code help the user more realize the error of their contract and data.
        /// </remarks>
        public ValidationResultError(string code, string description, string location = "")
            : base(code, description, location)
        {
        }
    }

    /// <summary>
    /// Represent an issue with either the contract or data, but one that should not abort validation.
    /// </summary>
    /// <remarks>
    /// These findings generally indicate ambiguity when searching for external references.
    /// </remarks>
    public sealed class ValidationResultWarning : ValidationResult
    {
        public override ValidationCategory Category { get { return ValidationCategory.Warning; } }

        /// <summary>
        /// Create a new instance of a ValidationResultWarning class.
        /// </summary>
        /// <param name="code">A code for programmatic identification and handling of this finding.</param>
        /// <param name="description">A human-readable description of this finding.</param>
        /// <param name="location">The member at location in contract or data where this finding was detected.</param>
        public ValidationResultWarning(string code, string description, string location = "")
            : base(code, description, location)
        {
        }
    }
 }
