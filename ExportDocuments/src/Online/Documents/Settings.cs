/*
 * Holds employer settings in the same three groups as IEmployerSettings, reusing its nested
 * classes, and validates by streaming each group's results in turn.
 */
namespace Online.Documents
{
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using RestSharp;
    using Rapid;
    
    public class Settings : Rapid.IResponse, System.ComponentModel.DataAnnotations.IValidatableObject
    {
        public Online.Documents.IEmployerSettings_setupProgress setupProgress { get; set; }
        
        public Online.Documents.IEmployerSettings_manageEmails manageEmails { get; set; }
        
        public Online.Documents.IEmployerSettings_manageEmployees manageEmployees { get; set; }

        public System.Collections.Generic.IEnumerable<System.ComponentModel.DataAnnotations.ValidationResult> Validate(System.ComponentModel.DataAnnotations.ValidationContext validationContext)
        {
            // Enumerated lazily, so setupProgress, manageEmails and manageEmployees must all be
            // non-null when the caller iterates; otherwise the first null one throws at that
            // point.
            var results = setupProgress.Validate(validationContext);
            foreach (var result in results)
            {
                yield return result;
            }
            results = manageEmails.Validate(validationContext);
            foreach (var result in results)
            {
                yield return result;
            }
            // The leaf groups yield nothing, so with all three set the result is an empty
            // sequence.
            results = manageEmployees.Validate(validationContext);
            foreach (var result in results)
            {
                yield return result;
            }
        }
    }
}
