using FluentValidation;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using QuaviTia.Payroll.Domain.Core.Model;

namespace QuaviTia.Payroll.Validation
{
    /// <summary>
    /// Defines a validator for a Tax Code.
    /// </summary>
    public class TaxCodeValidator : AbstractValidator<TaxCode>
    {
        /// <summary>
        /// Initialises a new instance of the <see cref="TaxCodeValidator"/> class.
        /// </summary>
        public TaxCodeValidator()
        {
            // Here we are declaring all the rules to be used in the validation of a Tax Code.
            //
            RuleFor(taxCode => taxCode)
                .NotNull().WithMessage("Please specify a Tax Code.")
                .DependentRules(() =>
                {
                    // All of these checks run on the same non-null tax code and are not
                    // short-circuited, so one bad code can raise several failures at once, for
                    // example both a format failure and a length failure.
                    RuleFor(tc => tc)
                        .Custom(ValidHmrcTaxCode)

                        .Custom(ValidMaxLength)
                        .Custom(ValidMinLength)

                        .Custom(NotAllDigits)

                        .Custom(ValidNTCode)
                        .Custom(ValidBRCode)
                        .Custom(ValidDCode)
                        .Custom(ValidKCode)

                        .Custom(HasOnlyPrefixOrSuffix);

                    // Tax regime rules.
                    //
                    RuleFor(tc => tc.TaxRegime)
                        .Custom(ValidTaxRegime);

                    // Tax code prefix rules.
                    //
                    RuleFor(tc => tc.Prefix)
                        .Custom(ValidPrefix);

                    // Tax code suffix rules.
                    //
                    RuleFor(tc => tc.Suffix)
                        .Custom(ValidSuffix);
                });
        }

        /// <summary>
        /// Gets the instance of the validator.
        /// </summary>
        public static TaxCodeValidator Instance { get; } = new TaxCodeValidator();

        /// <summary>
        /// The HMRC valid tax code prefix rule.
        /// </summary>
        public static readonly IEnumerable<string> ValidPrefixes =
            new List<string> { "NT", "BR", "K", "D" };

        /// <summary>
        /// The HMRC valid tax code suffix rule.
        /// </summary>
        public static readonly IEnumerable<string> ValidSuffixes =
            new List<string> { "L", "M", "N", "P", "T", "Y" };

        /// <summary>
        /// The HMRC valid tax code tax regime rule.
        /// </summary>
        public static readonly IEnumerable<string> ValidTaxRegimes =
            new List<string> { "S", "C" };

        /// <summary>
        /// The HMRC regular expression for validating tax codes.
        /// </summary>
        private static readonly Regex HmrcValidationRegex = new Regex(@"" +
            "([1-9][0-9]{0,5}[LMNPTY])|" +
            "(BR)|" +
            "(0T)|" +
            "(NT)|" +
            "(D[0-8])|" +
            "([K][1-9][0-9]{0,5})");

        /// <summary>
        /// Ensures that the tax code conforms to the HMRC tax code format.
        /// </summary>
        /// <param name="value">The rule value.</param>
        /// <param name="context">The rule context.</param>
        private static void ValidHmrcTaxCode(TaxCode value, ValidationContext<TaxCode> context)
        {
            // The pattern has no anchors, so IsMatch succeeds if any substring matches. "X1257LZ"
            // passes this check because it contains "1257L", and it is left to the length and
            // segment rules to reject it.
            if (!HmrcValidationRegex.IsMatch(value.ToString()))
            {
                context.AddFailure("Tax Code must conform to HMRC format.");
            }
        }

        /// <summary>
        /// Ensures that the tax code is not greater than 8 characters in length.
        /// </summary>
        /// <param name="value">The rule value.</param>
        /// <param name="context">The rule context.</param>
        private static void ValidMaxLength(TaxCode value, ValidationContext<TaxCode> context)
        {
            // This check and the minimum-length check share one message, so a caller cannot tell
            // from the text alone which limit was broken.
            if (value.ToString().Length > 8)
            {
                context.AddFailure("Tax Code must be a maximum of 8 characters and a " +
                    "minimum of 2 characters.");
            }
        }

        /// <summary>
        /// Ensures that the tax code is not less than 2 characters in length.
        /// </summary>
        /// <param name="value">The rule value.</param>
        /// <param name="context">The rule context.</param>
        private static void ValidMinLength(TaxCode value, ValidationContext<TaxCode> context)
        {
            if (value.ToString().Length < 2)
            {
                context.AddFailure("Tax Code must be a maximum of 8 characters and a " +
                    "minimum of 2 characters.");
            }
        }

        /// <summary>
        /// Ensures that the tax code is not made up entirely of digits.
        /// </summary>
        /// <param name="value">The rule value.</param>
        /// <param name="context">The rule context.</param>
        private static void NotAllDigits(TaxCode value, ValidationContext<TaxCode> context)
        {
            // A number with neither a prefix nor a suffix, such as "1257", is rejected here, even
            // if the regime or format checks raise nothing.
            if (value.Number.HasValue &&
                String.IsNullOrEmpty(value.Prefix) && String.IsNullOrEmpty(value.Suffix))
            {
                context.AddFailure("Tax Code does not have a prefix or suffix.");
            }
        }

        /// <summary>
        /// Ensures that the tax code has a valid prefix.
        /// </summary>
        /// <param name="value">The rule value.</param>
        /// <param name="context">The rule context.</param>
        private static void ValidPrefix(string value, ValidationContext<TaxCode> context)
        {
            // A null or empty prefix is allowed here, and the comparison is ordinal and
            // case-sensitive, so "nt" fails.
            if (!String.IsNullOrEmpty(value) && !ValidPrefixes.Any(validPrefix => value == validPrefix))
            {
                context.AddFailure("Tax Code does not have a valid prefix.");
            }
        }

        /// <summary>
        /// Ensures that the tax code has a valid suffix.
        /// </summary>
        /// <param name="value">The rule value.</param>
        /// <param name="context">The rule context.</param>
        private static void ValidSuffix(string value, ValidationContext<TaxCode> context)
        {
            // A null or empty suffix is allowed here, and the comparison is case-sensitive, so "l"
            // fails.
            if (!String.IsNullOrEmpty(value) && !ValidSuffixes.Any(validSuffix => value == validSuffix))
            {
                context.AddFailure("Tax Code does not have a valid suffix.");
            }
        }

        /// <summary>
        /// Ensures that the tax code has a valid tax regime.
        /// </summary>
        /// <param name="value">The rule value.</param>
        /// <param name="context">The rule context.</param>
        private static void ValidTaxRegime(string value, ValidationContext<TaxCode> context)
        {
            // A missing regime is valid. Only "S" or "C" are accepted when one is present.
            if (!String.IsNullOrEmpty(value) && !ValidTaxRegimes.Any(validTaxRegime => value == validTaxRegime))
            {
                context.AddFailure("Tax Code does not have a valid tax regime.");
            }
        }

        /// <summary>
        /// Ensures that the NT tax code is valid.
        /// </summary>
        /// <param name="value">The rule value.</param>
        /// <param name="context">The rule context.</param>
        private static void ValidNTCode(TaxCode value, ValidationContext<TaxCode> context)
        {
            if (value.Prefix == "NT")
            {
                // NT must stand alone: any regime, number or suffix makes it invalid.
                if (value.HasTaxRegime || value.HasNumber || value.HasSuffix)
                {
                    context.AddFailure("Invalid NT tax code.");
                }
            }
        }

        /// <summary>
        /// Ensures that the BR tax code is valid.
        /// </summary>
        /// <param name="value">The rule value.</param>
        /// <param name="context">The rule context.</param>
        private static void ValidBRCode(TaxCode value, ValidationContext<TaxCode> context)
        {
            if (value.Prefix == "BR")
            {
                // BR may carry a regime but no number or suffix.
                if (value.HasNumber || value.HasSuffix)
                {
                    context.AddFailure("Invalid BR tax code.");
                }
            }
        }

        /// <summary>
        /// Ensures that the D tax code is valid.
        /// </summary>
        /// <param name="value">The rule value.</param>
        /// <param name="context">The rule context.</param>
        private static void ValidDCode(TaxCode value, ValidationContext<TaxCode> context)
        {
            if (value.Prefix == "D")
            {
                // D needs a number, and only 0 or 1 are accepted here, for example D0 or D1, even
                // though the format pattern allows D0 to D8.
                if (!value.HasNumber || value.Number > 1)
                {
                    context.AddFailure("Invalid D tax code.");
                }
            }
        }

        /// <summary>
        /// Ensures that the K tax code is valid.
        /// </summary>
        /// <param name="value">The rule value.</param>
        /// <param name="context">The rule context.</param>
        private static void ValidKCode(TaxCode value, ValidationContext<TaxCode> context)
        {
            if (value.Prefix == "K")
            {
                // K needs a number and must not carry a suffix, for example K475.
                if (!value.HasNumber || value.HasSuffix)
                {
                    context.AddFailure("Invalid K tax code.");
                }
            }
        }

        /// <summary>
        /// Ensures that the tax code has one or another of a prefix or suffix segment.
        /// </summary>
        /// <param name="value">The rule value.</param>
        /// <param name="context">The rule context.</param>
        private static void HasOnlyPrefixOrSuffix(TaxCode value, ValidationContext<TaxCode> context)
        {
            // A code such as K100L carries both segments and is rejected.
            if (value.HasPrefix && value.HasSuffix)
            {
                context.AddFailure("Invalid tax code, there should be either a prefix or suffix.");
            }
        }
    }
}
