/*
 * Describes employer settings as three groups of optional flags, each group in its own class and
 * nested under IEmployerSettings. Every class implements IValidatableObject. The three leaf groups
 * report no validation results, and the parent forwards to each group in turn and streams back
 * their results. The flags are bool?, so null can be told apart from false.
 */
namespace Online.Documents
{
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using RestSharp;
    using Rapid;
    
    public class IEmployerSettings_setupProgress : Rapid.IResponse, System.ComponentModel.DataAnnotations.IValidatableObject
    {
        public bool? stepOne { get; set; }
        public bool? stepTwo { get; set; }
        public bool? stepThree { get; set; }

        public System.Collections.Generic.IEnumerable<System.ComponentModel.DataAnnotations.ValidationResult> Validate(System.ComponentModel.DataAnnotations.ValidationContext validationContext)
        {
                        // An iterator that ends at once, so a caller enumerating it always
                        // receives an empty sequence.
                        yield break;
        }
    }
    
    public class IEmployerSettings_manageEmails : Rapid.IResponse, System.ComponentModel.DataAnnotations.IValidatableObject
    {
        public bool? sendWelcomeEmails { get; set; }
        public bool? sendNewDocumentEmailsCompany { get; set; }
        public bool? sendNewDocumentEmailsEmployees { get; set; }

        public System.Collections.Generic.IEnumerable<System.ComponentModel.DataAnnotations.ValidationResult> Validate(System.ComponentModel.DataAnnotations.ValidationContext validationContext)
        {
                        yield break;
        }
    }
    
    public class IEmployerSettings_manageEmployees : Rapid.IResponse, System.ComponentModel.DataAnnotations.IValidatableObject
    {
        public bool? employeeAccess { get; set; }

        public System.Collections.Generic.IEnumerable<System.ComponentModel.DataAnnotations.ValidationResult> Validate(System.ComponentModel.DataAnnotations.ValidationContext validationContext)
        {
                        yield break;
        }
    }
    
    public class IEmployerSettings : Rapid.IResponse, System.ComponentModel.DataAnnotations.IValidatableObject
    {
        public Online.Documents.IEmployerSettings_setupProgress setupProgress { get; set; }
        
        public Online.Documents.IEmployerSettings_manageEmails manageEmails { get; set; }
        
        public Online.Documents.IEmployerSettings_manageEmployees manageEmployees { get; set; }

        public System.Collections.Generic.IEnumerable<System.ComponentModel.DataAnnotations.ValidationResult> Validate(System.ComponentModel.DataAnnotations.ValidationContext validationContext)
        {
            // Because this method is an iterator, the children are dereferenced only when the
            // caller enumerates. All three properties must be non-null by then, or the first null
            // one throws a NullReferenceException at that point.
            var results = setupProgress.Validate(validationContext);
            foreach (var result in results)
            {
                yield return result;
            }
            // The order is fixed: setupProgress results come first, then manageEmails, then
            // manageEmployees.
            results = manageEmails.Validate(validationContext);
            foreach (var result in results)
            {
                yield return result;
            }
            // With the present leaf classes, the combined sequence is empty whenever all three
            // groups are set.
            results = manageEmployees.Validate(validationContext);
            foreach (var result in results)
            {
                yield return result;
            }
        }
    }
}
