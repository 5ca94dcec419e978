using System;
using System.Linq;
using System.Linq.Expressions;
using SDK.DomainServices;

namespace GDPR.DomainServices.Specification
{
    /// <summary>
    /// Class PensionSchemeEntitySpecification.
    /// </summary>
    public class PensionSchemeEntitySpecification : CompositeSpecification<PensionSchemeEntity>
    {
        /// <summary>
        /// Multis the field search.
        /// </summary>
        /// <param name="searchTerm">The search term.</param>
        /// <returns>PensionSchemeEntitySpecification.</returns>
        public PensionSchemeEntitySpecification MultiFieldSearch(string searchTerm)
        {
            // Eleven OR branches are added; the last, ProviderContactName, lacks the Or prefix but
            // adds an OR branch like the others.
            OrPensionDescription(searchTerm);
            OrProviderAddress(searchTerm);
            OrProviderContact(searchTerm);
            OrProviderName(searchTerm);
            OrProviderRollNumber(searchTerm);
            OrProviderReference(searchTerm);
            OrSchemeReference(searchTerm);
            OrAdministratorName(searchTerm);
            OrAdministratorContact(searchTerm);
            OrProvider(searchTerm);
            ProviderContactName(searchTerm);

            return this;
        }
 
        /// <summary>
        /// Orpensions the description.
        /// </summary>
        /// <param name="searchTerm">The search term.</param>
        /// <returns>PensionSchemeEntitySpecification.</returns>
        public PensionSchemeEntitySpecification OrPensionDescription(string searchTerm)
        {
            // The pension description is matched as a substring.
            OrExpression(args => args.PensionDescription.Contains(searchTerm), "OrPensionDescription", searchTerm);
            return this;
        }

        /// <summary>
        /// Orproviders the name.
        /// </summary>
        /// <param name="searchTerm">The search term.</param>
        /// <returns>PensionSchemeEntitySpecification.</returns>
        public PensionSchemeEntitySpecification OrProviderName(string searchTerm)
        {
            // The provider name and the Provider member are searched on separate branches.
            OrExpression(args => args.ProviderName.Contains(searchTerm), "OrProviderName", searchTerm);
            return this;
        }

        /// <summary>
        /// Orproviders the address.
        /// </summary>
        /// <param name="searchTerm">The search term.</param>
        /// <returns>PensionSchemeEntitySpecification.</returns>
        public PensionSchemeEntitySpecification OrProviderAddress(string searchTerm)
        {
            // Five address lines and the postcode form one grouped branch named
            // "OrProviderAddress".
            OrExpression(args =>
                          args.ProviderAddress.Line1.Contains(searchTerm)
                    || args.ProviderAddress.Line2.Contains(searchTerm)
                    || args.ProviderAddress.Line3.Contains(searchTerm)
                    || args.ProviderAddress.Line4.Contains(searchTerm)
                    || args.ProviderAddress.Line5.Contains(searchTerm)
                    || args.ProviderAddress.Postcode.Contains(searchTerm), "OrProviderAddress", searchTerm);
            return this;
        }

        /// <summary>
        /// Orproviders the contact.
        /// </summary>
        /// <param name="searchTerm">The search term.</param>
        /// <returns>PensionSchemeEntitySpecification.</returns>
        public PensionSchemeEntitySpecification OrProviderContact(string searchTerm)
        {
            // Email, fax and telephone are grouped into one branch labelled
            // "OrProviderContactDetails", a name different from the method's.
            OrExpression(args =>
                        args.ProviderContactDetails.Email.Contains(searchTerm)
                    || args.ProviderContactDetails.Fax.Contains(searchTerm)
                    || args.ProviderContactDetails.Telephone.Contains(searchTerm), "OrProviderContactDetails", searchTerm);
            return this;
        }
        /// <summary>
        /// Oradministrators the contact.
        /// </summary>
        /// <param name="searchTerm">The search term.</param>
        /// <returns>PensionSchemeEntitySpecification.</returns>
        public PensionSchemeEntitySpecification OrAdministratorContact(string searchTerm)
        {
            // Administrator contact covers email and telephone only; there is no fax test here.
            OrExpression(args =>
                        args.AdministratorContactDetails.Email.Contains(searchTerm)
                     || args.AdministratorContactDetails.Telephone.Contains(searchTerm), "OrAdministratorContactDetails", searchTerm);
            return this;
        }
        /// <summary>
        /// Orproviders the roll number.
        /// </summary>
        /// <param name="searchTerm">The search term.</param>
        /// <returns>PensionSchemeEntitySpecification.</returns>
        public PensionSchemeEntitySpecification OrProviderRollNumber(string searchTerm)
        {
            // The roll number is matched as text, so a partial number finds the scheme.
            OrExpression(args =>  args.ProviderRollNumber.Contains(searchTerm), "OrProviderRollNumber", searchTerm);
            return this;
        }
        /// <summary>
        /// Orproviders the reference.
        /// </summary>
        /// <param name="searchTerm">The search term.</param>
        /// <returns>PensionSchemeEntitySpecification.</returns>
        public PensionSchemeEntitySpecification OrProviderReference(string searchTerm)
        {
            // The member searched is ProvidersReference, while the label passed is
            // "OrProviderReference".
            OrExpression(args => args.ProvidersReference.Contains(searchTerm), "OrProviderReference", searchTerm);
            return this;
        }

        /// <summary>
        /// Ors the scheme reference.
        /// </summary>
        /// <param name="searchTerm">The search term.</param>
        /// <returns>PensionSchemeEntitySpecification.</returns>
        public PensionSchemeEntitySpecification OrSchemeReference(string searchTerm)
        {
            // The scheme reference is matched as a substring.
            OrExpression(args => args.SchemeReference.Contains(searchTerm), "OrSchemeReference", searchTerm);
            return this;
        }

        /// <summary>
        /// Oradministrators the name.
        /// </summary>
        /// <param name="searchTerm">The search term.</param>
        /// <returns>PensionSchemeEntitySpecification.</returns>
        public PensionSchemeEntitySpecification OrAdministratorName(string searchTerm)
        {
            // The label passed is "OrAdminisratorName", spelt differently from the method name.
            OrExpression(args =>  args.AdministratorName.Contains(searchTerm), "OrAdminisratorName", searchTerm);
            return this;
        }

        /// <summary>
        /// Orproviders the specified search term.
        /// </summary>
        /// <param name="searchTerm">The search term.</param>
        /// <returns>PensionSchemeEntitySpecification.</returns>
        public PensionSchemeEntitySpecification OrProvider(string searchTerm)
        {
            // Provider is tested separately from ProviderName.
            OrExpression(args => args.Provider.Contains(searchTerm), "OrProvider", searchTerm);
            return this;
        }

        /// <summary>
        /// Providers the name of the contact.
        /// </summary>
        /// <param name="searchTerm">The search term.</param>
        /// <returns>PensionSchemeEntitySpecification.</returns>
        public PensionSchemeEntitySpecification ProviderContactName(string searchTerm)
        {
            // The contact person's name is matched as a substring, on its own branch.
            OrExpression(args =>  args.ProviderContactName.Contains(searchTerm), "ProviderContactName", searchTerm);
            return this;
        }
    }
}
