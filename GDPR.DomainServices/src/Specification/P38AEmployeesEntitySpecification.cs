using System;
using System.Linq;
using System.Linq.Expressions;
using SDK.DomainServices;

namespace GDPR.DomainServices.Specification
{
    /// <summary>
    /// Class P38AEmployeesEntitySpecification.
    /// </summary>
    public class P38AEmployeesEntitySpecification : CompositeSpecification<P38AEmployeeEntity>
    {
        /// <summary>
        /// Multis the field search.
        /// </summary>
        /// <param name="searchTerm">The search term.</param>
        /// <returns>P38AEmployeesEntitySpecification.</returns>
        public P38AEmployeesEntitySpecification MultiFieldSearch(string searchTerm)
        {
            // Five OR branches are added here; OrFullName is among them, so a "forename
            // surname" term is also matched against the combined name.
            OrFullName(searchTerm);
            OrForename(searchTerm);
            OrSurname(searchTerm);
            OrNINumber(searchTerm);
            OrAddress(searchTerm);

            return this;
        }

        /// <summary>
        /// Orfulls the name.
        /// </summary>
        /// <param name="searchTerm">The search term.</param>
        /// <returns>P38AEmployeesEntitySpecification.</returns>
        public P38AEmployeesEntitySpecification OrFullName(string searchTerm)
        {
            // First branch requires an exact match of forename, one space and surname, so "Ann
            // Lee" matches only when the joined fields equal it character for character.
            OrExpression(args => args.Forename+" "+args.Surname == searchTerm, "OrFullName", searchTerm);
            // Splitting on single spaces means a double space gives an empty item and a different
            // count; a term with no space yields one item.
            string[] searchItems = searchTerm.Split(' ');
             // Only a term of exactly two items gets the looser branch; "Ann Lee" qualifies, "Ann
             // Marie Lee" does not and relies on the exact match above.
             if (searchItems.Length == 2)
            {
                // Second branch allows a partial forename but demands an exact surname, so "An
                // Lee" matches forename "Ann" with surname "Lee".
                OrExpression(args => 
                                              args.Forename.Contains(searchItems[0])
                            && args.Surname == searchItems[1], "OrFullName2", new object[] { searchItems[0], searchItems[1] });
            }            
            return this;
        }

        /// <summary>
        /// Orforenames the specified search term.
        /// </summary>
        /// <param name="searchTerm">The search term.</param>
        /// <returns>P38AEmployeesEntitySpecification.</returns>
        public P38AEmployeesEntitySpecification OrForename(string searchTerm)
        {
            // A hit on any part of the forename counts, so short terms can match many employees.
            OrExpression(args => args.Forename.Contains(searchTerm), "OrForename", searchTerm);
            return this;
        }

        /// <summary>
        /// Orsurnames the specified search term.
        /// </summary>
        /// <param name="searchTerm">The search term.</param>
        /// <returns>P38AEmployeesEntitySpecification.</returns>
        public P38AEmployeesEntitySpecification OrSurname(string searchTerm)
        {
            OrExpression(args => args.Surname.Contains(searchTerm), "OrSurname", searchTerm);
            return this;
        }


        /// <summary>
        /// Orns the i number.
        /// </summary>
        /// <param name="searchTerm">The search term.</param>
        /// <returns>P38AEmployeesEntitySpecification.</returns>
        public P38AEmployeesEntitySpecification OrNINumber(string searchTerm)
        {
            // The national insurance number is matched as a substring, so a partial number still
            // finds the record.
            OrExpression(args => args.NINumber.Contains(searchTerm), "OrNINumber", searchTerm);
            return this;
        }

        /// <summary>
        /// Ors the address.
        /// </summary>
        /// <param name="searchTerm">The search term.</param>
        /// <returns>P38AEmployeesEntitySpecification.</returns>
        public P38AEmployeesEntitySpecification OrAddress(string searchTerm)
        {
            // All five address lines are tested in one expression and counted as a single OR
            // branch named "OrAddress".
            OrExpression(args =>
                            args.Address.Line1.Contains(searchTerm)
                            || args.Address.Line2.Contains(searchTerm)
                            || args.Address.Line3.Contains(searchTerm)
                            || args.Address.Line4.Contains(searchTerm)
                            || args.Address.Line5.Contains(searchTerm), "OrAddress", searchTerm);
            return this;
        }
    }
}
