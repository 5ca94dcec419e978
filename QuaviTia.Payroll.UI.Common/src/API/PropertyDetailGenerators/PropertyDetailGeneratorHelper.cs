using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using KellermanSoftware.CompareNetObjects;

namespace QuaviTia.Payroll.API.PropertyDetailGenerators
{
    /// <summary>
    /// Base of the property detail generators: builds one comparison row for a field of the payroll
    /// employee and the cached copy, with its label, type, validation message and whether the
    /// comparison found a difference in it.
    /// </summary>
    public class PropertyDetailGeneratorHelper
    {
        protected readonly ComparisonResult comparisonResult;
        protected readonly Dictionary<string, string> validationResults;

        public PropertyDetailGeneratorHelper(ComparisonResult differences, Dictionary<string, string> validationResults)
        {
            comparisonResult = differences;
            this.validationResults = validationResults;
        }

        /// <summary>
        /// Put before the field's label, e.g. "Primary" or "Pension 1:"; null for none.
        /// </summary>
        public string Breadcrumb { get; set; }

        /// <summary>
        /// A row for the field that the last part of <paramref name="propertyPath"/> names on the
        /// parents. The label is the field's DisplayName (after the breadcrumb), the type its
        /// declared type without Nullable, the validation message the one held under the path. The
        /// row has a difference when the comparison reported one for that field of either parent.
        /// </summary>
        protected EmployeeDetailPropertyViewModel GetViewModel(object payrollParent, object payrollValue, object cacheParent, object cacheValue, string propertyPath, string zone)
        {
            var propertyName = LastPart(propertyPath);
            var parentType = cacheParent?.GetType() ?? payrollParent?.GetType();
            var property = parentType?.GetProperty(propertyName);

            var propertyType = property?.PropertyType ?? cacheValue?.GetType() ?? payrollValue?.GetType();
            if (propertyType != null)
            {
                propertyType = Nullable.GetUnderlyingType(propertyType) ?? propertyType;
            }

            var displayName = property?.GetCustomAttributes(typeof(DisplayNameAttribute), true)
                                      .Cast<DisplayNameAttribute>()
                                      .FirstOrDefault()?.DisplayName ?? propertyName;
            if (Breadcrumb != null)
            {
                displayName = Breadcrumb + " " + displayName;
            }

            return new EmployeeDetailPropertyViewModel
            {
                PayRollEmployeeProperty = payrollValue,
                CacheEmployeeProperty = cacheValue,
                PropertyName = propertyPath,
                PropertyType = propertyType,
                ValidationResultMessage = GetValidationResultMessage(propertyPath),
                DisplayName = displayName,
                HasDifference = HasDifference(payrollParent, cacheParent, propertyName),
                PayrollPropertyParent = payrollParent,
                CachePropertyParent = cacheParent,
                PropertyParentType = parentType,
                Zone = zone
            };
        }

        private string GetValidationResultMessage(string propertyPath)
        {
            if (validationResults == null || propertyPath == null)
            {
                return null;
            }

            validationResults.TryGetValue(propertyPath, out var message);
            return message;
        }

        private bool HasDifference(object payrollParent, object cacheParent, string propertyName)
        {
            var differences = comparisonResult?.Differences;
            if (differences == null)
            {
                return false;
            }

            return differences.Any(d => LastPart(d.PropertyName) == propertyName
                                        && ((cacheParent != null && ReferenceEquals(d.ParentObject2, cacheParent))
                                            || (payrollParent != null && ReferenceEquals(d.ParentObject1, payrollParent))));
        }

        private static string LastPart(string path)
        {
            if (string.IsNullOrEmpty(path))
            {
                return path;
            }

            var index = path.LastIndexOf('.');
            return index < 0 ? path : path.Substring(index + 1);
        }
    }
}
