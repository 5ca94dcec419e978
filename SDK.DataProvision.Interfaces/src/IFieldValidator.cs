/*
 * Checks single field values against length, prefix, format, character, presence, membership and
 * numeric range rules, each check returning a bool and taking a code and location with the value;
 * DataValidator assigns Results so that the findings of one cleanse or validate call share one
 * collection.
 */
namespace SDK.DataProvision.Interfaces
{
    using System;
    using System.Collections.Generic;

    public interface IFieldValidator
    {
        IValidationResults Results { get; set; }
        bool ValidateLengthMinMax(string value, int minLength, int maxLength, string name, string code, string location);
        bool ValidateLengthExact(string value, int exactLength, string name, string code, string location);
        bool ValidateStartsWith(string value, string start, string name, string code,  string location);
        bool ValidateFormat(string value, string format, string name, string code, string location);
        bool ValidateAtLeastOneOf(List<string> values, List<string> names, string code, string location);
        bool ValidateAtLeastOneOf<T>(List<T> values, List<string> names, string code, string location);
        /// <summary>
        /// T must be a value type, and the value is nullable, so a missing value can be passed to
        /// this check.
        /// </summary>
        bool ValidateContains<T>(T? value, Dictionary<T, string> validValues, string name, string code, string location) where T:struct;
        bool ValidateHasValue(DateTime? date, string name, string code, string location);
        bool ValidateAgainstInvalidCharacters(string value, char[] invalidChars, string name, string code, string location);
        /// <summary>
        /// Only this check takes a category, and it defaults to Error, the category that
        /// ValidationResults.Errors filters on.
        /// </summary>
        bool ValidateValueRange(decimal? value, decimal min, decimal max, string name, string code, string location, ValidationCategory category = ValidationCategory.Error);
    }
}
