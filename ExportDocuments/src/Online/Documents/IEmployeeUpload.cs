/*
 * Carries the employees of an upload, and validates the upload only by passing validation down to
 * each employee entry.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace Online.Documents {
    public class IEmployeeUpload : Rapid.IResponse, IValidatableObject {
        public IEmployeeUpload_employees_[] employees { get; set; }

        /// <summary>
        /// A null or empty employees array yields nothing. Each entry must be non-null, and only
        /// its IValidatableObject Validate runs here, not ValidateEmployee.
        /// </summary>
        public IEnumerable<ValidationResult> Validate (ValidationContext validationContext) {
            // Loop through employees
            if (employees != null) {
                for (var i = 0; (i < employees.Length); i++) {
                    // Validate Child employeesChild
                    var employeesChildResults = employees[i].Validate (validationContext);
                    foreach (var validationResult in employeesChildResults) {
                        yield return validationResult;
                    }
                }
            }
        }
    }
}
