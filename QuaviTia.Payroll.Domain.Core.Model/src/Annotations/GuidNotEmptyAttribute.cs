using System;
using System.ComponentModel.DataAnnotations;

namespace QuaviTia.Payroll.Domain.Core.Model.Annotations
{
    /// <summary>
    /// Validation Attribute For A Guid
    /// Formats Accepted: 
    ///         nnnnnnnnnnnnnnnnnnnnnnnnnnnnnnnnb
    ///         nnnnnnnn-nnnn-nnnn-nnnn-nnnnnnnnnnnn
    ///         {nnnnnnnn-nnnn-nnnn-nnnn-nnnnnnnnnnnn}
    ///         (nnnnnnnn-nnnn-nnnn-nnnn-nnnnnnnnnnnn)
    ///         {0xnnnnnnnn,0xnnnn,0xnnnn,{0xnn,0xnn,0xnn,0xnn,0xnn,0xnn,0xnn,0xnn}}
    /// where n is a hexadecimal digit (0–9 and A–F in either uppercase or lowercase).
    /// </summary>
    /// <seealso cref="System.ComponentModel.DataAnnotations.ValidationAttribute" />
    public sealed class GuidNotEmptyAttribute : ValidationAttribute
    {
        /// <summary>
        /// Determines whether the specified value is a valid, non-empty guid.
        /// </summary>
        /// <param name="value">The parameter object. Must not be <c>null</c> otherwise the validation will fail.</param>
        /// <returns>
        ///   <c>true</c> if value object is not null, its string equivalence is not null and its not empty guid, otherwise <c>false</c>.
        /// </returns>
        public override bool IsValid(object value)
        {
            // A null value fails rather than being skipped. This means the attribute also acts as
            // a required check.
            if (value is null) return false;

            // A boxed Guid turns into its hyphenated text form, which parses back to the same
            // value. A string is parsed as it stands.
            var valueToCast = value.ToString();

            try
            {
                // Text that parses but is all zeros is rejected, because Guid.Empty does not count
                // as a set identifier.
                return new Guid(valueToCast) != Guid.Empty;
            }
            catch (Exception)
            {
                // Any text that cannot be parsed is reported as invalid rather than thrown, so
                // validation always gets a plain true or false.
                return false;
            }
        }
    }
}
