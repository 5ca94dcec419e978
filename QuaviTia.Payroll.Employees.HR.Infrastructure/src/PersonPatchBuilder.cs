/*
 * Builds a partial employee update from person-level differences. It returns null when the input
 * is null or when no tracked field qualifies. Each qualifying field sets containsChanges and
 * writes its new value. Person3 is created on the first personal field, so a change to work dates
 * alone sends a body whose Person is null. Marital status and gender are sent as identifier
 * objects from CommonIdentifierHelpers, not as raw values.
 */
using QuaviTia.Payroll.Employees.HR.Domain;
using QuaviTia.Payroll.Employees.HR.Infrastructure.WebServices;
using QuaviTia.Payroll.Employees.HR.Infrastructure.WebServices.Erm;

namespace QuaviTia.Payroll.Employees.HR.Infrastructure
{
    public static class PersonPatchBuilder
    {
        public static V1UpdateEmployeeRequestModel Build(PersonDifferences personDifferences)
        {
            if (personDifferences == null) return null;

            var containsChanges = false;
            var patchVersion = new V1UpdateEmployeeRequestModel();

            if (personDifferences.Title.IsModified)
            {
                containsChanges = true;
                // The ?? keeps a single Person3 shared across title, names, date of birth, marital
                // status and gender.
                patchVersion.Person = patchVersion.Person ?? new Person3();
                patchVersion.Person.Title = personDifferences.Title.NewValue;
            }

            if (personDifferences.Forename.IsModified)
            {
                containsChanges = true;
                patchVersion.Person = patchVersion.Person ?? new Person3();
                patchVersion.Person.FirstNames = personDifferences.Forename.NewValue;
            }

            if (personDifferences.Surname.IsModified)
            {
                containsChanges = true;
                patchVersion.Person = patchVersion.Person ?? new Person3();
                patchVersion.Person.LastNames = personDifferences.Surname.NewValue;
            }

            // A modified date of birth whose new value is null is skipped and does not count as a
            // change.
            if (personDifferences.DateOfBirth.NewValue != null && personDifferences.DateOfBirth.IsModified)
            {
                containsChanges = true;
                patchVersion.Person = patchVersion.Person ?? new Person3();
                patchVersion.Person.DateOfBirth = personDifferences.DateOfBirth.NewValue;
            }

            if (personDifferences.MaritalStatus.IsModified)
            {
                containsChanges = true;
                patchVersion.Person = patchVersion.Person ?? new Person3();
                // The new marital status value is converted to a service identifier, not copied as
                // text.
                patchVersion.Person.MaritalStatus = new WebServices.Erm.MaritalStatus
                {
                    Id = CommonIdentifierHelpers.GetMaritalStatusId(personDifferences.MaritalStatus.NewValue)
                };
            }

            if (personDifferences.Gender.IsModified)
            {
                containsChanges = true;
                patchVersion.Person = patchVersion.Person ?? new Person3();
                patchVersion.Person.Gender = new WebServices.Erm.Gender
                {
                    Id = CommonIdentifierHelpers.GetGenderId(personDifferences.Gender.NewValue)
                };
            }

            // Work dates sit on the top-level model, not on Person, so they do not create Person3.
            if(personDifferences.WorkStartDate.IsModified)
            {
                containsChanges = true;
                patchVersion.WorkStartDate = personDifferences.WorkStartDate.NewValue;
            }

            if (personDifferences.WorkEndDate.IsModified)
            {
                // A removed work end date is skipped. If nothing else changed, the method returns
                // null.
                if(personDifferences.WorkEndDate.State != PropertyState.HasBeenRemoved) // By design: not possible to remove work end date
                {
                    containsChanges = true;
                    patchVersion.WorkEndDate = personDifferences.WorkEndDate.NewValue;
                }
            }

            // Returning null rather than an empty model signals that no employee update is needed.
            if (!containsChanges) return null;

            return patchVersion;
        }
    }
}
