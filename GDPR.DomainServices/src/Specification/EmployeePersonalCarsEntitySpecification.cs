/*
 * Defines free-text search over employee personal car entities. Each Or method adds one substring
 * test on a single field to this instance and returns it, and MultiFieldSearch applies all four so
 * the term can appear in any of them.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using SDK.DomainServices;
namespace GDPR.DomainServices.Specification
{
    public class EmployeePersonalCarsEntitySpecification : CompositeSpecification<EmployeePersonalCarEntity>
    {
        /// <summary>
        /// Ors make, model, registration and colour, and a substring match in any one of them
        /// includes the car.
        /// </summary>
        public EmployeePersonalCarsEntitySpecification MultiFieldSearch(string searchTerm) {
            OrModel(searchTerm);
            OrMake(searchTerm);
            OrRegistration(searchTerm);
            OrColour(searchTerm);
            return this;
        }

        public EmployeePersonalCarsEntitySpecification OrModel(string searchTerm) {
            OrExpression(args => args.Model.Contains(searchTerm), "OrModel", searchTerm);
            return this;
        }
        public EmployeePersonalCarsEntitySpecification OrMake(string searchTerm) {
            OrExpression(args => args.Make.Contains(searchTerm), "OrMake", searchTerm);
            return this;
        }
        public EmployeePersonalCarsEntitySpecification OrRegistration(string searchTerm) {
            // Registration is tested as a substring, so a partial term such as "AB12" matches
            // "AB12 CDE" or any registration holding those characters in that order.
            OrExpression(args => args.Registration.Contains(searchTerm), "OrRegistration", searchTerm);
            return this;
        }
        public EmployeePersonalCarsEntitySpecification OrColour(string searchTerm) {
            OrExpression(args => args.Colour.Contains(searchTerm), "OrColour", searchTerm);
            return this;
        }
    }

}
