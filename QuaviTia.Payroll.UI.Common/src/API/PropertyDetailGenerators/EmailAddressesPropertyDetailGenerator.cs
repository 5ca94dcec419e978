/*
 * Builds comparison rows for the email addresses of a payroll person and a cached person. Each
 * cached address is paired with the payroll address that has the same Name, and one Value row is
 * emitted per cached address, in cache order. When the cached list is null or empty, a single
 * placeholder row for a personal email is built by hand instead. That row is marked as differing
 * and carries any validation message stored under "EmailAddresses".
 */
using System;
using System.Collections.Generic;
using System.Linq;
using KellermanSoftware.CompareNetObjects;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.Shared.Presentation;

namespace QuaviTia.Payroll.API.PropertyDetailGenerators
{
    public class EmailAddressesPropertyDetailGenerator : PropertyDetailGeneratorHelper, IPropertyDetailGenerator
    {
        public EmailAddressesPropertyDetailGenerator(ComparisonResult differences, Dictionary<string, string> validationResults)
            : base(differences, validationResults)
        {
        }
        public List<EmployeeDetailPropertyViewModel> GenerateFromPersonDto(PersonDto payrollPerson, PersonDto cachePerson)
        {
            return GenerateDisplayProperties(payrollPerson?.EmailAddresses, cachePerson?.EmailAddresses);
        }

        private List<EmployeeDetailPropertyViewModel> GenerateDisplayProperties(ICollection<EmailAddressDto> payrollEmails,
                                                                    ICollection<EmailAddressDto> cacheEmails)
        {
            var employeeDetailProperties = new List<EmployeeDetailPropertyViewModel>();

            if (cacheEmails == null || !cacheEmails.Any())
                return GenerateForEmptyCacheEmails(cacheEmails);

            // A null payroll list becomes empty, so every lookup below finds nothing and each row
            // compares against a null payroll address.
            payrollEmails = payrollEmails ?? new List<EmailAddressDto>();
            var index = 0;

            const string zoneFormat = "EmailAddresses";

            // index counts cache positions, not matches. The third cached address gets the zone
            // "EmailAddresses[2]" and the path "EmailAddresses[2].Value" whether or not a payroll
            // address was found.
            foreach (var cacheEmail in cacheEmails)
            {
                // Find returns the first payroll address with the same Name, or null when none
                // matches. Payroll addresses whose Name does not appear in the cache produce no
                // row.
                var payrollEmail = payrollEmails.ToList().Find(x => x.Name == cacheEmail.Name);
                var emailAddressProperties = new List<EmployeeDetailPropertyViewModel>
                {
                    GetViewModel(payrollEmail, payrollEmail?.Value, cacheEmail, cacheEmail?.Value, $"{zoneFormat}[{index}].Value", $"{zoneFormat}[{index}]")
                };

                index++;
                employeeDetailProperties.AddRange(emailAddressProperties);
            }

            return employeeDetailProperties;
        }

        /// <summary>
        /// Returns null when there is no validation dictionary or the key is absent, because
        /// TryGetValue leaves the out string null.
        /// </summary>
        private string GetValidationMessage(string propertyName)
        {
            if (validationResults == null)
                return null;

            validationResults.TryGetValue(propertyName, out string message);
            return message;
        }

        private List<EmployeeDetailPropertyViewModel> GenerateForEmptyCacheEmails(ICollection<EmailAddressDto> cacheEmails)
        {
            // when personal email is empty, missing property message is not shown, so it has to be shown manually
            var personalEmail = new EmailAddressDto
            {
                Id = Guid.NewGuid(),
                Name = CommonNames.PersonalEmail,
                Value = string.Empty
            };

            // A null list is replaced by one holding only the placeholder. Otherwise the
            // placeholder is added to the passed collection, which is the cached person's own
            // EmailAddresses, so that collection is changed.
            if (cacheEmails == null) cacheEmails = new List<EmailAddressDto> { personalEmail };
            else cacheEmails.Add(personalEmail);

            // The row is always flagged as differing, because the cache side has no real address.
            var hasDifference = true;

            var message = GetValidationMessage("EmailAddresses");

            var name = string.Empty;
            // The display name comes from the first custom attribute on EmailAddressDto.Value,
            // prefixed by the breadcrumb and a space when a breadcrumb is set. With no attributes,
            // the name stays empty.
            var prop = typeof(EmailAddressDto).GetProperty("Value");
            if (prop != null)
            {
                var dnameattr = prop.GetCustomAttributes(false);
                if (dnameattr.Length > 0)
                {
                    name = Breadcrumb != null ? Breadcrumb + " " + ((System.ComponentModel.DisplayNameAttribute)dnameattr[0]).DisplayName
                                : ((System.ComponentModel.DisplayNameAttribute)dnameattr[0]).DisplayName ?? "";
                }
            }
            // A Nullable<T> type is unwrapped to T. For a non-nullable type, GetUnderlyingType
            // returns null and the original type is kept.
            Type propType = prop?.PropertyType;
            if (propType != null)
            {
                Type underlyingType = Nullable.GetUnderlyingType(propType);
                if (underlyingType != null)
                {
                    propType = underlyingType;
                }
            }
            // The collection was empty before the placeholder was added, so element 0 is the
            // placeholder.
            var cacheEmails2 = cacheEmails.ToList();

            return new List<EmployeeDetailPropertyViewModel>
            {
                new EmployeeDetailPropertyViewModel
                                    {
                                        // Both payroll fields are null and the zone is empty, so
                                        // the row stands only for a cached personal email with a
                                        // blank value.
                                        PayRollEmployeeProperty = null,
                                        CacheEmployeeProperty = cacheEmails2[0].Value,
                                        PropertyName = "Value",
                                        PropertyType = propType,
                                        ValidationResultMessage = message,
                                        HasDifference = hasDifference,
                                        DisplayName = name,
                                        PayrollPropertyParent = null,
                                        CachePropertyParent = cacheEmails2[0],
                                        PropertyParentType = typeof(EmailAddressDto),
                                        Zone = string.Empty
                                    }
            };
        }        
    }
}
