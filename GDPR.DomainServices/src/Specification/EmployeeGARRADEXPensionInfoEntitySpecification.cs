/*
 * Builds a search specification over pension info entities in which the term is tested only
 * against SDNumber as a substring; both methods add to the same instance and return it so calls
 * can be chained.
 */
using SDK.DomainServices;
using System;
using System.Linq;
namespace GDPR.DomainServices.Specification
{    
    public class EmployeeGARRADEXPensionInfoEntitySpecification : CompositeSpecification<EmployeeGARRADEXPensionInfoEntity>
    {
        
        /// <summary>
        /// Only SDNumber is searched, so this is the same as calling OrSDNumber.
        /// </summary>
        public EmployeeGARRADEXPensionInfoEntitySpecification MultiFieldSearch(string searchTerm) {
            OrSDNumber(searchTerm);
            return this;
        }

        public EmployeeGARRADEXPensionInfoEntitySpecification OrSDNumber(string searchTerm) {
            OrExpression(args => args.SDNumber.Contains(searchTerm), "OrSDNumber", searchTerm);
            return this;
        }
    }

}
