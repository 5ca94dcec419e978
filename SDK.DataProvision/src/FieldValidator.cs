/*
 * Field checks that return true when a value passes, and otherwise add one entry to Results and
 * return false. The checks are independent, so a caller can run several on one field and collect
 * every failure. Results must be set before any check fails, because each failure is added to it
 * directly.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using SDK.DataProvision.Interfaces;

namespace SDK.DataProvision
{
    /// <summary>
    /// Checks single field values. Each failed check adds one entry, tagged with the code and
    /// location, to Results and returns false.
    /// </summary>
    public class FieldValidator : IFieldValidator
    {
        public IValidationResults Results { get; set; }

        public bool ValidateLengthMinMax(string value, int minLength, int maxLength, string name, string code, string location)
        {
            // A null value counts as length 0. With min 1 and max 10 null fails, but with min 0 it
            // passes.
            var length = value == null ? 0 : value.Length;

            if (length < minLength || length > maxLength)
            {
                AddError(code, string.Format("The {0} must be between {1} and {2} characters long.", name, minLength, maxLength), location);
                return false;
            }

            return true;
        }

        public bool ValidateLengthExact(string value, int exactLength, string name, string code, string location)
        {
            // Null counts as length 0, so null passes only when exactLength is 0.
            var length = value == null ? 0 : value.Length;

            if (length != exactLength)
            {
                AddError(code, string.Format("The {0} must be {1} characters long.", name, exactLength), location);
                return false;
            }

            return true;
        }

        public bool ValidateStartsWith(string value, string start, string name, string code, string location)
        {
            // Null never passes. A null start is treated as empty, so any non-null value passes.
            // StartsWith(string) compares using the current culture.
            if (value == null || !value.StartsWith(start ?? string.Empty))
            {
                AddError(code, string.Format("The {0} must start with {1}.", name, start), location);
                return false;
            }

            return true;
        }

        public bool ValidateFormat(string value, string format, string name, string code, string location)
        {
            // The format is a regular expression, and IsMatch accepts a match anywhere in the
            // value unless the pattern is anchored with ^ and $. For example, \d+ accepts "ab1".
            if (value == null || !Regex.IsMatch(value, format))
            {
                AddError(code, string.Format("The {0} is not in the correct format.", name), location);
                return false;
            }

            return true;
        }

        public bool ValidateAtLeastOneOf(List<string> values, List<string> names, string code, string location)
        {
            // Passes if any item has non-whitespace text, so a null list, an empty list or
            // all-blank entries fail.
            if (values == null || !values.Any(v => !string.IsNullOrWhiteSpace(v)))
            {
                AddError(code, string.Format("At least one of {0} must be entered.", string.Join(", ", names ?? new List<string>())), location);
                return false;
            }

            return true;
        }

        public bool ValidateAtLeastOneOf<T>(List<T> values, List<string> names, string code, string location)
        {
            // An item counts as entered only if it is neither null nor its type's default. For
            // int, 0 counts as not entered; for bool, false does.
            if (values == null || !values.Any(v => v != null && !v.Equals(default(T))))
            {
                AddError(code, string.Format("At least one of {0} must be entered.", string.Join(", ", names ?? new List<string>())), location);
                return false;
            }

            return true;
        }

        public bool ValidateContains<T>(T? value, Dictionary<T, string> validValues, string name, string code, string location) where T : struct
        {
            // Fails on a missing value, a null dictionary or a key that is not in it. The message
            // lists the dictionary's values, not its keys.
            if (!value.HasValue || validValues == null || !validValues.ContainsKey(value.Value))
            {
                var valid = validValues == null ? string.Empty : string.Join(", ", validValues.Values);
                AddError(code, string.Format("The {0} must be one of: {1}.", name, valid), location);
                return false;
            }

            return true;
        }

        public bool ValidateHasValue(DateTime? date, string name, string code, string location)
        {
            if (!date.HasValue)
            {
                AddError(code, string.Format("The {0} must be entered.", name), location);
                return false;
            }

            return true;
        }

        public bool ValidateAgainstInvalidCharacters(string value, char[] invalidChars, string name, string code, string location)
        {
            // Only a non-null value with a non-null set of characters can fail, so null passes.
            if (value != null && invalidChars != null && value.IndexOfAny(invalidChars) >= 0)
            {
                AddError(code, string.Format("The {0} contains invalid characters.", name), location);
                return false;
            }

            return true;
        }

        public bool ValidateValueRange(decimal? value, decimal min, decimal max, string name, string code, string location, ValidationCategory category = ValidationCategory.Error)
        {
            // The range is inclusive: with min 0 and max 100, both 0 and 100 pass and 100.01
            // fails. A null value always fails.
            if (!value.HasValue || value.Value < min || value.Value > max)
            {
                var description = string.Format("The {0} must be between {1} and {2}.", name, min, max);

                // Only Warning adds a warning; any other category adds an error. The method
                // returns false either way.
                if (category == ValidationCategory.Warning)
                {
                    Results.Add(new ValidationResultWarning(code, description, location));
                }
                else
                {
                    AddError(code, description, location);
                }

                return false;
            }

            return true;
        }

        private void AddError(string code, string description, string location)
        {
            Results.Add(new ValidationResultError(code, description, location));
        }
    }
}
