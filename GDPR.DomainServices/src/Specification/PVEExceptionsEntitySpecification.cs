using System;
using System.Linq;
using System.Linq.Expressions;
using SDK.DomainServices;

namespace GDPR.DomainServices.Specification
{
    /// <summary>
    /// The pve exception specification.
    /// </summary>
    public class PVEExceptionsEntitySpecification : CompositeSpecification<PVEExceptionEntity>
    {
        /// <summary>
        /// Multi field search utilising single search term  .
        /// </summary>
        /// <param name="searchTerm">
        /// The search term.
        /// </param>
        /// <returns>
        /// The <see cref="PVEExceptionsEntitySpecification"/>.
        /// </returns>
        public PVEExceptionsEntitySpecification MultiFieldSearch(string searchTerm)
        {
            // searching by default on all Person fields
            this.OrTitle(searchTerm);
            // Each Or call adds one more alternative to this specification, so a record matches
            // when any one of these fields matches the term; the order of calls does not narrow
            // the result.
            this.OrForename(searchTerm);
            this.OrSurname(searchTerm);
            this.OrNINumber(searchTerm);
            this.OrFullname(searchTerm);
            return this;
        }

        /// <summary>
        /// The or title.
        /// </summary>
        /// <param name="searchTerm">
        /// The search term.
        /// </param>
        /// <returns>
        /// The <see cref="PVEExceptionsEntitySpecification"/>.
        /// </returns>
        public PVEExceptionsEntitySpecification OrTitle(string searchTerm)
        {
            this.OrExpression(args => args.EmployeeTitle.Contains(searchTerm), "OrTitle", searchTerm);
            return this;
        }

        /// <summary>
        /// The or forename.
        /// </summary>
        /// <param name="searchTerm">
        /// The search term.
        /// </param>
        /// <returns>
        /// The <see cref="PVEExceptionsEntitySpecification"/>.
        /// </returns>
        public PVEExceptionsEntitySpecification OrForename(string searchTerm)
        {
            this.OrExpression(args => args.EmployeeForename.Contains(searchTerm), "OrForename", searchTerm);
            return this;
        }

        /// <summary>
        /// The or surname.
        /// </summary>
        /// <param name="searchTerm">
        /// The search term.
        /// </param>
        /// <returns>
        /// The <see cref="PVEExceptionsEntitySpecification"/>.
        /// </returns>
        public PVEExceptionsEntitySpecification OrSurname(string searchTerm)
        {
            this.OrExpression(args => args.EmployeeSurname.Contains(searchTerm), "OrSurname", searchTerm);
            return this;
        }

        /// <summary>
        /// The or fullname.
        /// </summary>
        /// <param name="searchTerm">
        /// The search term.
        /// </param>
        /// <returns>
        /// The <see cref="PVEExceptionsEntitySpecification"/>.
        /// </returns>
        public PVEExceptionsEntitySpecification OrFullname(string searchTerm)
        {

            // Exact match on forename, one space and surname, so "Jane Smith" matches but "Jane
            // Smith" or a partial name does not.
            this.OrExpression(args => args.EmployeeForename + " " + args.EmployeeSurname == searchTerm, "OrFullName", searchTerm);

            // Splitting on a single space means a term with extra spaces yields empty items and
            // more than two parts, and the second rule is then skipped.
            var searchItems = searchTerm.Split(' ');
            if (searchItems.Length == 2)
            {
                // Only for exactly two words: the first must appear within the forename and the
                // second must equal the surname, e.g. "Jo Smith" finds forename "Joanne" with
                // surname "Smith".
                this.OrExpression(
                    args => args.EmployeeForename.Contains(searchItems[0]) && args.EmployeeSurname == searchItems[1],
                    "OrFullName2", new object[] { searchItems[0], searchItems[1] });
            }
            return this;
        }

        /// <summary>
        /// The or n i number.
        /// </summary>
        /// <param name="searchTerm">
        /// The search term.
        /// </param>
        /// <returns>
        /// The <see cref="PVEExceptionsEntitySpecification"/>.
        /// </returns>
        public PVEExceptionsEntitySpecification OrNINumber(string searchTerm)
        {
            // Contains matching lets part of a National Insurance number find the record.
            this.OrExpression(args => args.EmployeeNINumber.Contains(searchTerm), "OrNINumber", searchTerm);
            return this;
        }
    }
}
