using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Reflection;

namespace Druid.MVVM.WPF.Validation
{
    /// <summary>
    /// Marks a property whose value is checked by the owning view model's or wrapper's
    /// IsPropertyValid(propertyName) method.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false, Inherited = true)]
    public class MethodValidationAttribute : Attribute
    {
        private static readonly ConcurrentDictionary<Type, string[]> _validatedProperties = new ConcurrentDictionary<Type, string[]>();

        /// <summary>
        /// The names of the properties of the type (and its base types) that are validated: those
        /// marked [MethodValidation] and those carrying data-annotation validation attributes.
        /// </summary>
        public static string[] GetValidatedProperties(Type type)
        {
            return _validatedProperties.GetOrAdd(type, t =>
                t.GetProperties(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance)
                 .Where(p => p.GetCustomAttributes(typeof(MethodValidationAttribute), true).Any()
                          || p.GetCustomAttributes(typeof(System.ComponentModel.DataAnnotations.ValidationAttribute), true).Any())
                 .Select(p => p.Name)
                 .Distinct()
                 .ToArray());
        }
    }
}
