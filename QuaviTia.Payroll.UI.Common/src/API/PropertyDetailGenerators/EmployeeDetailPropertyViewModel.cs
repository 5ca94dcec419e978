/*
 * Carries one displayed property: the payroll and cached values with their parent objects and
 * types, its name and zone, whether the comparison flagged a difference, and any validation result
 * and message for it.
 */
using FluentValidation.Results;
using System;

namespace QuaviTia.Payroll.API.PropertyDetailGenerators
{
    public class EmployeeDetailPropertyViewModel
    {
        public object PayRollEmployeeProperty { get; set; }
        public object CacheEmployeeProperty { get; set; }
        public string PropertyName { get; set; }
        public string Zone { get; set; }
        public Type PropertyType { get; set; }
        public ValidationResult ValidationResult { get; set; }
        public string ValidationResultMessage { get; set; }
        public string DisplayName { get; set; }
        public bool HasDifference { get; set; }
        public object CachePropertyParent { get; set; }
        public object PayrollPropertyParent { get; set; }
        public Type PropertyParentType { get; set; }
    }
}
