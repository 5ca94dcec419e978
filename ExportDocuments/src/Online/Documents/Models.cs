using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace Online.Documents
{
    /// <summary>
    /// The error body the service answers a refused request with.
    /// </summary>
    public class ServiceError : Rapid.IResponse, IValidatableObject
    {
        public string message { get; set; }

        public IEnumerable<ValidationResult> Validate(ValidationContext validationContext)
        {
            yield break;
        }
    }

    /// <summary>
    /// The caller's claims on the service, as the claims calls return them.
    /// </summary>
    public class Claim : Rapid.IResponse, IValidatableObject
    {
        public IEnumerable<ValidationResult> Validate(ValidationContext validationContext)
        {
            yield break;
        }
    }

    /// <summary>
    /// An employee's view of the service, as the employee view call returns it.
    /// </summary>
    public class Employee : Rapid.IResponse, IValidatableObject
    {
        public IEnumerable<ValidationResult> Validate(ValidationContext validationContext)
        {
            yield break;
        }
    }

    /// <summary>
    /// One employee of an employer's list.
    /// </summary>
    public class EmployeeList_items_ : Rapid.IResponse, IValidatableObject
    {
        public IEnumerable<ValidationResult> Validate(ValidationContext validationContext)
        {
            yield break;
        }
    }

    /// <summary>
    /// One employer of a list.
    /// </summary>
    public class EmployerList_items_ : Rapid.IResponse, IValidatableObject
    {
        public IEnumerable<ValidationResult> Validate(ValidationContext validationContext)
        {
            yield break;
        }
    }

    /// <summary>
    /// One company an employee can choose.
    /// </summary>
    public class SelectCompany_items_ : Rapid.IResponse, IValidatableObject
    {
        public IEnumerable<ValidationResult> Validate(ValidationContext validationContext)
        {
            yield break;
        }
    }

    /// <summary>
    /// One employee a restricted portal user may see.
    /// </summary>
    public class RestrictedEmployeeList_items_ : Rapid.IResponse, IValidatableObject
    {
        public IEnumerable<ValidationResult> Validate(ValidationContext validationContext)
        {
            yield break;
        }
    }

    /// <summary>
    /// A portal user of an employer.
    /// </summary>
    public class RestrictedEmployer : Rapid.IResponse, IValidatableObject
    {
        public IEnumerable<ValidationResult> Validate(ValidationContext validationContext)
        {
            yield break;
        }
    }

    /// <summary>
    /// A portal user just created under an employer.
    /// </summary>
    public class NewEmployerUser : Rapid.IResponse, IValidatableObject
    {
        public IEnumerable<ValidationResult> Validate(ValidationContext validationContext)
        {
            yield break;
        }
    }

    /// <summary>
    /// A portal user to create under an employer.
    /// </summary>
    public class IEmployerRegister : Rapid.IResponse, IValidatableObject
    {
        public IEnumerable<ValidationResult> Validate(ValidationContext validationContext)
        {
            yield break;
        }
    }

    /// <summary>
    /// New details of an employer's portal user.
    /// </summary>
    public class IEmployerPatch : Rapid.IResponse, IValidatableObject
    {
        public IEnumerable<ValidationResult> Validate(ValidationContext validationContext)
        {
            yield break;
        }
    }

    /// <summary>
    /// The registration of an employee.
    /// </summary>
    public class IEmployeeRegister : Rapid.IResponse, IValidatableObject
    {
        public IEnumerable<ValidationResult> Validate(ValidationContext validationContext)
        {
            yield break;
        }
    }

    /// <summary>
    /// Tells the service an employee document was published.
    /// </summary>
    public class IEmployeeDocumentPublished : Rapid.IResponse, IValidatableObject
    {
        public IEnumerable<ValidationResult> Validate(ValidationContext validationContext)
        {
            yield break;
        }
    }

    /// <summary>
    /// Tells the service a company document was published.
    /// </summary>
    public class ICompanyDocumentPublished : Rapid.IResponse, IValidatableObject
    {
        public IEnumerable<ValidationResult> Validate(ValidationContext validationContext)
        {
            yield break;
        }
    }

    /// <summary>
    /// Tells the service a document note was approved.
    /// </summary>
    public class IDocumentNoteApproved : Rapid.IResponse, IValidatableObject
    {
        public IEnumerable<ValidationResult> Validate(ValidationContext validationContext)
        {
            yield break;
        }
    }

    /// <summary>
    /// Tells the service a document note was rejected.
    /// </summary>
    public class IDocumentNoteRejected : Rapid.IResponse, IValidatableObject
    {
        public IEnumerable<ValidationResult> Validate(ValidationContext validationContext)
        {
            yield break;
        }
    }

    /// <summary>
    /// The cost centre of an uploaded employee.
    /// </summary>
    public class IEmployeeUpload_employees__costCentre : Rapid.IResponse, IValidatableObject
    {
        public string name { get; set; }

        public string reference { get; set; }

        public IEnumerable<ValidationResult> Validate(ValidationContext validationContext)
        {
            yield break;
        }
    }

    /// <summary>
    /// The department of an uploaded employee.
    /// </summary>
    public class IEmployeeUpload_employees__department : Rapid.IResponse, IValidatableObject
    {
        public string name { get; set; }

        public string reference { get; set; }

        public IEnumerable<ValidationResult> Validate(ValidationContext validationContext)
        {
            yield break;
        }
    }
}
