using System;
using System.Linq;
using System.Linq.Expressions;
using SDK.DomainServices;

namespace GDPR.DomainServices.Specification
{
    /// <summary>
    /// Class PaymentsCreditorEntitySpecification.
    /// </summary>
    public class PaymentsCreditorEntitySpecification : CompositeSpecification<PaymentsCreditorEntity>
    {
        /// <summary>
        /// Multis the field search.
        /// </summary>
        /// <param name="searchTerm">The search term.</param>
        /// <returns>PaymentsCreditorEntitySpecification.</returns>
        public PaymentsCreditorEntitySpecification MultiFieldSearch(string searchTerm)
        {
            // Fifteen OR branches are added in turn, so a creditor matches when any one of these
            // text fields holds the term; order only affects the sequence of branches, not which
            // records match.
            OrCRN(searchTerm);
            OrNote(searchTerm);
            OrFirstName(searchTerm);
            OrLastName(searchTerm);
            OrTags(searchTerm);
            OrAddress1(searchTerm);
            OrAddress2(searchTerm);
            OrAddress3(searchTerm);
            OrAddress4(searchTerm);
            OrBuildingName(searchTerm);
            OrBuildingNumber(searchTerm);
            OrCity(searchTerm);
            OrCountry(searchTerm);
            OrFlatNumber(searchTerm);
            OrPostalCode(searchTerm);

            return this;
        }

        /// <summary>
        /// Orcrns the specified search term.
        /// </summary>
        /// <param name="searchTerm">The search term.</param>
        /// <returns>PaymentsCreditorEntitySpecification.</returns>
        public PaymentsCreditorEntitySpecification OrCRN(string searchTerm)
        {
            // The CRN is matched as a substring, so a partial reference finds the creditor.
            OrExpression(args =>  args.CRN.Contains(searchTerm), "OrCRN", searchTerm);
            return this;
        }

        /// <summary>
        /// Ornotes the specified search term.
        /// </summary>
        /// <param name="searchTerm">The search term.</param>
        /// <returns>PaymentsCreditorEntitySpecification.</returns>
        public PaymentsCreditorEntitySpecification OrNote(string searchTerm)
        {
            // Free-text notes are included because they can hold personal data about the creditor.
            OrExpression(args => args.Note.Contains(searchTerm), "OrNote", searchTerm);
            return this;
        }

        /// <summary>
        /// Orfirsts the name.
        /// </summary>
        /// <param name="searchTerm">The search term.</param>
        /// <returns>PaymentsCreditorEntitySpecification.</returns>
        public PaymentsCreditorEntitySpecification OrFirstName(string searchTerm)
        {
            // First and last names are searched separately; a term holding both names will only
            // match a field that contains the whole string.
            OrExpression(args =>  args.FirstName.Contains(searchTerm), "OrFirstName", searchTerm);
            return this;
        }
        /// <summary>
        /// Orlasts the name.
        /// </summary>
        /// <param name="searchTerm">The search term.</param>
        /// <returns>PaymentsCreditorEntitySpecification.</returns>
        public PaymentsCreditorEntitySpecification OrLastName(string searchTerm)
        {
            // The last name is tested on its own branch, independent of the first name.
            OrExpression(args =>  args.LastName.Contains(searchTerm), "OrLastName", searchTerm);
            return this;
        }
        /// <summary>
        /// Ortags the specified search term.
        /// </summary>
        /// <param name="searchTerm">The search term.</param>
        /// <returns>PaymentsCreditorEntitySpecification.</returns>
        public PaymentsCreditorEntitySpecification OrTags(string searchTerm)
        {
            // Tags are tested with Contains on the creditor's Tags member using the whole search
            // term.
            OrExpression(args =>  args.Tags.Contains(searchTerm), "OrTags", searchTerm);
            return this;
        }

        /// <summary>
        /// Orads the ress1.
        /// </summary>
        /// <param name="searchTerm">The search term.</param>
        /// <returns>PaymentsCreditorEntitySpecification.</returns>
        public PaymentsCreditorEntitySpecification OrAddress1(string searchTerm)
        {
            // Each address line has its own branch, unlike the employee address, which groups its
            // lines into one.
            OrExpression(args =>  args.Address1.Contains(searchTerm), "OrAddress1", searchTerm);
            return this;
        }

        /// <summary>
        /// Orads the ress2.
        /// </summary>
        /// <param name="searchTerm">The search term.</param>
        /// <returns>PaymentsCreditorEntitySpecification.</returns>
        public PaymentsCreditorEntitySpecification OrAddress2(string searchTerm)
        {
            // The second address line is matched as a substring.
            OrExpression(args =>  args.Address2.Contains(searchTerm), "OrAddress2", searchTerm);
            return this;
        }

        /// <summary>
        /// Orads the ress3.
        /// </summary>
        /// <param name="searchTerm">The search term.</param>
        /// <returns>PaymentsCreditorEntitySpecification.</returns>
        public PaymentsCreditorEntitySpecification OrAddress3(string searchTerm)
        {
            // The third address line is matched the same way.
            OrExpression(args =>  args.Address3.Contains(searchTerm), "OrAddress3", searchTerm);
            return this;
        }

        /// <summary>
        /// Orads the ress4.
        /// </summary>
        /// <param name="searchTerm">The search term.</param>
        /// <returns>PaymentsCreditorEntitySpecification.</returns>
        public PaymentsCreditorEntitySpecification OrAddress4(string searchTerm)
        {
            // The fourth address line is matched the same way.
            OrExpression(args =>  args.Address4.Contains(searchTerm), "OrAddress4", searchTerm);
            return this;
        }

        /// <summary>
        /// Orbuildings the name.
        /// </summary>
        /// <param name="searchTerm">The search term.</param>
        /// <returns>PaymentsCreditorEntitySpecification.</returns>
        public PaymentsCreditorEntitySpecification OrBuildingName(string searchTerm)
        {
            // Building name and number are separate fields and each gets its own branch.
            OrExpression(args =>  args.BuildingName.Contains(searchTerm), "OrBuildingName", searchTerm);
            return this;
        }

        /// <summary>
        /// Orbuildings the number.
        /// </summary>
        /// <param name="searchTerm">The search term.</param>
        /// <returns>PaymentsCreditorEntitySpecification.</returns>
        public PaymentsCreditorEntitySpecification OrBuildingNumber(string searchTerm)
        {
            // Building numbers are compared as text, so "1" matches "12" or "21".
            OrExpression(args =>  args.BuildingNumber.Contains(searchTerm), "OrBuildingNumber", searchTerm);
            return this;
        }
        /// <summary>
        /// Orcities the specified search term.
        /// </summary>
        /// <param name="searchTerm">The search term.</param>
        /// <returns>PaymentsCreditorEntitySpecification.</returns>
        public PaymentsCreditorEntitySpecification OrCity(string searchTerm)
        {
            // City names are matched as substrings, so a short term can match many creditors.
            OrExpression(args =>  args.City.Contains(searchTerm), "OrCity", searchTerm);
            return this;
        }
        /// <summary>
        /// Orcountries the specified search term.
        /// </summary>
        /// <param name="searchTerm">The search term.</param>
        /// <returns>PaymentsCreditorEntitySpecification.</returns>
        public PaymentsCreditorEntitySpecification OrCountry(string searchTerm)
        {
            // The country is included so a creditor can be found by any part of the address.
            OrExpression(args =>  args.Country.Contains(searchTerm), "OrCountry", searchTerm); 
            return this;
        }
        /// <summary>
        /// Orflats the number.
        /// </summary>
        /// <param name="searchTerm">The search term.</param>
        /// <returns>PaymentsCreditorEntitySpecification.</returns>
        public PaymentsCreditorEntitySpecification OrFlatNumber(string searchTerm)
        {
            // Flat numbers are compared as text, with the same substring behaviour as building
            // numbers.
            OrExpression(args =>  args.FlatNumber.Contains(searchTerm), "OrFlatNumber", searchTerm);
            return this;
        }

        /// <summary>
        /// Orposts the code.
        /// </summary>
        /// <param name="searchTerm">The search term.</param>
        /// <returns>PaymentsCreditorEntitySpecification.</returns>
        public PaymentsCreditorEntitySpecification OrPostalCode(string searchTerm)
        {
            // The postcode must contain the term exactly as typed, including any space it holds.
            OrExpression(args =>  args.PostalCode.Contains(searchTerm), "OrPostalCode", searchTerm);
            return this;
        }
    }
}
