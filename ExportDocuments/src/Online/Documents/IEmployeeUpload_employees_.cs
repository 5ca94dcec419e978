/*
 * Describes one employee in an upload and checks it in two separate ways. ValidateEmployee applies
 * this class's own field rules: uuid, names, pay frequency and director flag are required, while
 * the cost centre and department are optional and have their name and reference checked only when
 * present. Every failure is collected as an Error in one collection instead of stopping at the
 * first. Validate only forwards to the nested cost centre and department objects, and
 * ParseEmployeePaymentPeriod turns a period enum into a numeric code in the range that
 * ValidateEmployee checks for payFrequency.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.ComponentModel.DataAnnotations;
using SDK.AppServices;
using SDK.API.Interfaces;
using SDK.API.Interfaces.Enumerations;

namespace Online.Documents {
    public class IEmployeeUpload_employees_ : Rapid.IResponse, IValidatableObject {
        /// <summary>
        /// Requires 8-4-4-4-12 hex digits in either case. The pattern is anchored, so the whole
        /// string must match, and a GUID wrapped in braces fails.
        /// </summary>
        private const string uuidRegex = "^[0-9A-Fa-f]{8}-[0-9A-Fa-f]{4}-[0-9A-Fa-f]{4}-[0-9A-Fa-f]{4}-[0-9A-Fa-f]{12}$";
        /// <summary>
        /// Allows 1 to 90 characters: ASCII letters, the listed accented capitals, apostrophe,
        /// space and hyphen. No case-insensitive option is used and only capitals are listed, so
        /// "JOSÉ" matches while "José" does not.
        /// </summary>
        private const string forenameRegex = "^[a-zA-ZÁÉÍÓÚÑÇÀÈÌÒÙÂÊÎÔÛÄËÏÖÜ' -]{1,90}$";
        /// <summary>
        /// Uses the same character set and length limit as the forename pattern.
        /// </summary>
        private const string surnameRegex = "^[a-zA-ZÁÉÍÓÚÑÇÀÈÌÒÙÂÊÎÔÛÄËÏÖÜ' -]{1,90}$";
        /// <summary>
        /// Allows 1 to 30 characters: letters, digits, underscore, space, dot, the listed accented
        /// capitals, parentheses, slash and hyphen. The hyphen is placed last so it is taken
        /// literally.
        /// </summary>
        private const string costCentreNameRegex = "^[a-zA-Z0-9_ .ÁÉÍÓÚÑÇÀÈÌÒÙÂÊÎÔÛÄËÏÖÜ()/-]{1,30}$";
        /// <summary>
        /// Allows only 1 to 3 ASCII letters or digits, so "A1" passes and "A-1" or "ABCD" fails.
        /// </summary>
        private const string costCentreReferenceRegex = "^[a-zA-Z0-9]{1,3}$";
        private const string departmentNameRegex = "^[a-zA-Z0-9_ .ÁÉÍÓÚÑÇÀÈÌÒÙÂÊÎÔÛÄËÏÖÜ()/-]{1,30}$";
        private const string departmentReferenceRegex = "^[a-zA-Z0-9]{1,3}$";

        /// <summary>
        /// Builds a new CommandResults on each call and runs every check independently, so one
        /// employee can produce several errors at once. A new Regex is built for each pattern
        /// check.
        /// </summary>
        public IValidationCollection ValidateEmployee () {
            var validationCollection = new CommandResults ();

            // Null and empty both take the first branch, so the regex only ever sees a non-empty
            // value; a whitespace-only uuid falls through to the pattern, which rejects it.
            if (string.IsNullOrEmpty (uuid)) {
                validationCollection.Add (new ValidationResultClientImpl () {
                    ResultType = ValidationResultType.Error,
                        Description = "Employee UUID cannot be null or empty."
                });
            } else if (!new Regex (uuidRegex).IsMatch (uuid)) {
                validationCollection.Add (new ValidationResultClientImpl () {
                    ResultType = ValidationResultType.Error,
                        Description = "Employee UUID is invalid."
                });
            }

            if (string.IsNullOrEmpty (forename)) {
                validationCollection.Add (new ValidationResultClientImpl () {
                    ResultType = ValidationResultType.Error,
                        Description = "Employee Forename cannot be null or empty."
                });
            } else if (!new Regex (forenameRegex).IsMatch (forename)) {
                validationCollection.Add (new ValidationResultClientImpl () {
                    ResultType = ValidationResultType.Error,
                        Description = "Employee Forename is invalid."
                });
            }

            if (string.IsNullOrEmpty (surname)) {
                validationCollection.Add (new ValidationResultClientImpl () {
                    ResultType = ValidationResultType.Error,
                        Description = "Employee Surname cannot be null or empty."
                });
            } else if (!new Regex (surnameRegex).IsMatch (surname)) {
                validationCollection.Add (new ValidationResultClientImpl () {
                    ResultType = ValidationResultType.Error,
                        Description = "Employee Surname is invalid."
                });
            }

            // A missing value gives the required error. A present value must lie between 0 and 4
            // inclusive: -1, the default from ParseEmployeePaymentPeriod, fails, and 4 for
            // Fortnightly passes. Fractions are not checked.
            if (!payFrequency.HasValue) {
                validationCollection.Add (new ValidationResultClientImpl () {
                    ResultType = ValidationResultType.Error,
                        Description = "Employee Pay Frequency is required."
                });
            } else if (payFrequency.Value < 0 || payFrequency.Value > 4) {
                validationCollection.Add (new ValidationResultClientImpl () {
                    ResultType = ValidationResultType.Error,
                        Description = "Employee Pay Frequency is invalid."
                });
            }

            // Only presence is checked here, so false is as valid as true.
            if (!director.HasValue) {
                validationCollection.Add (new ValidationResultClientImpl () {
                    ResultType = ValidationResultType.Error,
                        Description = "Employee Director status is required."
                });
            }

            // A null cost centre adds no errors. Once the object exists, both its name and its
            // reference become required.
            if (costCentre != null) {
                if (string.IsNullOrEmpty (costCentre.name)) {
                    validationCollection.Add (new ValidationResultClientImpl () {
                        ResultType = ValidationResultType.Error,
                            Description = "Cost Centre Name cannot be null or empty."
                    });
                } else if (!new Regex (costCentreNameRegex).IsMatch (costCentre.name)) {
                    validationCollection.Add (new ValidationResultClientImpl () {
                        ResultType = ValidationResultType.Error,
                            Description = "Cost Centre Name is invalid."
                    });
                }

                if (string.IsNullOrEmpty (costCentre.reference)) {
                    validationCollection.Add (new ValidationResultClientImpl () {
                        ResultType = ValidationResultType.Error,
                            Description = "Cost Centre Reference cannot be null or empty."
                    });
                } else if (!new Regex (costCentreReferenceRegex).IsMatch (costCentre.reference)) {
                    validationCollection.Add (new ValidationResultClientImpl () {
                        ResultType = ValidationResultType.Error,
                            Description = "Cost Centre Reference is invalid."
                    });
                }
            }

            // Follows the same rule as the cost centre: a null department is skipped, and a
            // present one needs both a valid name and a valid reference.
            if (department != null) {
                if (string.IsNullOrEmpty (department.name)) {
                    validationCollection.Add (new ValidationResultClientImpl () {
                        ResultType = ValidationResultType.Error,
                            Description = "Department Name cannot be null or empty."
                    });
                } else if (!new Regex (departmentNameRegex).IsMatch (department.name)) {
                    validationCollection.Add (new ValidationResultClientImpl () {
                        ResultType = ValidationResultType.Error,
                            Description = "Department Name is invalid."
                    });
                }

                if (string.IsNullOrEmpty (department.reference)) {
                    validationCollection.Add (new ValidationResultClientImpl () {
                        ResultType = ValidationResultType.Error,
                            Description = "Department Reference cannot be null or empty."
                    });
                } else if (!new Regex (departmentReferenceRegex).IsMatch (department.reference)) {
                    validationCollection.Add (new ValidationResultClientImpl () {
                        ResultType = ValidationResultType.Error,
                            Description = "Department Reference is invalid."
                    });
                }
            }

            // The collection is empty when every check passed; emailAddress is never examined.
            return validationCollection;
        }

        /// <summary>
        /// This maps the period to the payFrequency code: Weekly 0, Monthly 1, Annually 2,
        /// Fortnightly 4 (code 3, daily, is a period the payroll does not have). Any other value
        /// gives -1, which ValidateEmployee then reports as invalid.
        /// </summary>
        public static int ParseEmployeePaymentPeriod (EmployeePaymentPeriod period) {
            switch (period) {
                case EmployeePaymentPeriod.Weekly:
                    return 0;

                case EmployeePaymentPeriod.Monthly:
                    return 1;

                case EmployeePaymentPeriod.Annually:
                    return 2;

                case EmployeePaymentPeriod.Fortnightly:
                    return 4;

                default:
                    return -1;
            }
        }

        public string uuid { get; set; }

        public IEmployeeUpload_employees__costCentre costCentre { get; set; }

        public IEmployeeUpload_employees__department department { get; set; }

        public bool? director { get; set; }

        public string emailAddress { get; set; }

        public string forename { get; set; }

        /// <summary>
        /// Held as a nullable double, so ValidateEmployee can tell a missing value from a present
        /// one and checks only its range.
        /// </summary>
        public double? payFrequency { get; set; }

        public string surname { get; set; }

        /// <summary>
        /// Does not call ValidateEmployee, so none of the field rules run through this path. Null
        /// nested objects are skipped, and results are yielded lazily, cost centre first and then
        /// department.
        /// </summary>
        public IEnumerable<ValidationResult> Validate (ValidationContext validationContext) {
            // Validate Child costCentre
            if (costCentre != null) {
                var childcostCentreResults = costCentre.Validate (validationContext);
                foreach (var validationResult in childcostCentreResults) {
                    yield return validationResult;
                }
            }

            // Validate Child department
            if (department != null) {
                var childdepartmentResults = department.Validate (validationContext);
                foreach (var validationResult in childdepartmentResults) {
                    yield return validationResult;
                }
            }
        }
    }
}
