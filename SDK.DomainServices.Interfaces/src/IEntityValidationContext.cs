using System.Collections.Generic;

namespace SDK.DomainServices.Interfaces
{
    /// <summary>
    /// Holds the per-field overrides that decide which fields are validated.
    /// </summary>
    public interface IEntityValidationContext
    {
        /// <summary>
        /// Sets the fields which need validating when this context is tested.
        /// If this method is never called then all fields will be validated
        /// unless you specifically disable them.
        /// <para>NOTE: This will overwrite any existing field overrides.</para>
        /// </summary>
        void SetValidationFields(IEnumerable<string> deltas);

        /// <summary>
        /// Sets the Validation Fields to All. Note that DataProviders specifically disable
        /// validation when they call an object's validation method.
        /// </summary>
        void SetAllValidationFields();

        /// <summary>
        /// Sets the field list to empty. This means no fields will be validated unless they are
        /// added individually.
        /// <para>NOTE: This will overwrite any existing field overrides.</para>
        /// </summary>
        void SetNoValidationFields();

        /// <summary>
        /// Tests to see if the object field is enabled in the override dictionary.
        /// </summary>
        bool ShouldValidate(string name);

        /// <summary>
        /// Tests to see if any of the object field is enabled in the override dictionary.
        /// </summary>
        bool ShouldValidate(params string[] names);

        /// <summary>
        /// Return all fields which are enabled in the override dictionary.
        /// </summary>
        IEnumerable<string> Fields();

        /// <summary>
        /// Return the number of fields which are enabled in the override dictionary.
        /// </summary>
        int Differences();

        /// <summary>
        /// Returns a context for a child entity named by entityName.
        /// </summary>
        IEntityValidationContext Nested(string entityName);
    }

}
