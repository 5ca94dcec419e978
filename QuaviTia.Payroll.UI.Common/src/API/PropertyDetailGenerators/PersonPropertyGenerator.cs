/*
 * Builds the comparison rows for the person's own fields, one row per field in a fixed order, each
 * made by the base class's GetViewModel with the payroll and cached person as parents. The
 * constructor only hands the comparison result and the validation messages to the base. Rows come
 * only when a cached person exists. A missing payroll person still gives every row, with null
 * payroll values.
 */
using System.Collections.Generic;
using KellermanSoftware.CompareNetObjects;
using QuaviTia.Payroll.Shared.Presentation;

namespace QuaviTia.Payroll.API.PropertyDetailGenerators
{
    /// <summary>
    /// Produces the rows of the person's own fields, the ones the employee comparer checks on the
    /// person itself; the other generators add the rows of the person's parts.
    /// </summary>
    public class PersonPropertyGenerator : PropertyDetailGeneratorHelper, IPropertyDetailGenerator
    {
        public PersonPropertyGenerator(ComparisonResult differences, Dictionary<string, string> validationResults)
            : base(differences, validationResults)
        {
        }

        public List<EmployeeDetailPropertyViewModel> GenerateFromPersonDto(PersonDto payrollPerson, PersonDto cachePerson)
        {
            // Without a cached person the list is empty rather than holding rows with no cached
            // side. This check also keeps the plain cachePerson reads below from failing.
            if (cachePerson == null)
                return new List<EmployeeDetailPropertyViewModel>();

            // The person's own fields use the empty zone. The part generators use their part's
            // name or path instead.
            var zone = string.Empty;
            // Each path is the bare field name, so the validation message is looked up under,
            // e.g., "Surname", and GetViewModel reads the label and type from PersonDto's property
            // of that name. A null payroll person gives null payroll values, and its difference
            // check then rests on the cached person alone.
            return new List<EmployeeDetailPropertyViewModel>
            {
                GetViewModel(payrollPerson, payrollPerson?.Title, cachePerson, cachePerson.Title, nameof(PersonDto.Title), zone),
                GetViewModel(payrollPerson, payrollPerson?.Forename, cachePerson, cachePerson.Forename, nameof(PersonDto.Forename), zone),
                GetViewModel(payrollPerson, payrollPerson?.Initials, cachePerson, cachePerson.Initials, nameof(PersonDto.Initials), zone),
                GetViewModel(payrollPerson, payrollPerson?.Surname, cachePerson, cachePerson.Surname, nameof(PersonDto.Surname), zone),
                GetViewModel(payrollPerson, payrollPerson?.PreviousSurname, cachePerson, cachePerson.PreviousSurname, nameof(PersonDto.PreviousSurname), zone),
                GetViewModel(payrollPerson, payrollPerson?.Gender, cachePerson, cachePerson.Gender, nameof(PersonDto.Gender), zone),
                GetViewModel(payrollPerson, payrollPerson?.MaritalStatus, cachePerson, cachePerson.MaritalStatus, nameof(PersonDto.MaritalStatus), zone),
                GetViewModel(payrollPerson, payrollPerson?.DateOfBirth, cachePerson, cachePerson.DateOfBirth, nameof(PersonDto.DateOfBirth), zone),
                GetViewModel(payrollPerson, payrollPerson?.Nationality, cachePerson, cachePerson.Nationality, nameof(PersonDto.Nationality), zone),
                GetViewModel(payrollPerson, payrollPerson?.EthnicOrigin, cachePerson, cachePerson.EthnicOrigin, nameof(PersonDto.EthnicOrigin), zone),
                GetViewModel(payrollPerson, payrollPerson?.NiNumber, cachePerson, cachePerson.NiNumber, nameof(PersonDto.NiNumber), zone),
                GetViewModel(payrollPerson, payrollPerson?.NiCategory, cachePerson, cachePerson.NiCategory, nameof(PersonDto.NiCategory), zone),
                GetViewModel(payrollPerson, payrollPerson?.HasVeteran, cachePerson, cachePerson.HasVeteran, nameof(PersonDto.HasVeteran), zone),
                GetViewModel(payrollPerson, payrollPerson?.HasDisability, cachePerson, cachePerson.HasDisability, nameof(PersonDto.HasDisability), zone),
                GetViewModel(payrollPerson, payrollPerson?.HasApprenticeship, cachePerson, cachePerson.HasApprenticeship, nameof(PersonDto.HasApprenticeship), zone),
                GetViewModel(payrollPerson, payrollPerson?.HasStudentLoan, cachePerson, cachePerson.HasStudentLoan, nameof(PersonDto.HasStudentLoan), zone),
                GetViewModel(payrollPerson, payrollPerson?.HasPostgraduateLoan, cachePerson, cachePerson.HasPostgraduateLoan, nameof(PersonDto.HasPostgraduateLoan), zone)
            };
        }
    }
}
