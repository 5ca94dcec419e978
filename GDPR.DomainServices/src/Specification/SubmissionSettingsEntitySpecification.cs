using System;
using System.Linq;
using System.Linq.Expressions;
using SDK.DomainServices;

namespace GDPR.DomainServices.Specification
{
    /// <summary>
    /// The SubmissionSettings specification.
    /// </summary>
    public class SubmissionSettingsEntitySpecification : CompositeSpecification<SubmissionSettingEntity>
    {
        /// <summary>
        /// Multi field search utilising single search term  .
        /// </summary>
        /// <param name="searchTerm">
        /// The search term.
        /// </param>
        /// <returns>
        /// The <see cref="SubmissionSettingsEntitySpecification"/>.
        /// </returns>
        public SubmissionSettingsEntitySpecification MultiFieldSearch(string searchTerm)
        {
            // searching by default on all SubmissionSettings fields
            this.OrUserName(searchTerm);
            this.OrFullName(searchTerm);
            this.OrAgentCountry(searchTerm);
            this.OrAgentName(searchTerm);
            this.OrContactSurname(searchTerm);
            this.OrContactForenames(searchTerm);
            this.OrContactTitle(searchTerm);
            this.OrAgentContactSurname(searchTerm);
            this.OrAgentContactForename(searchTerm);
            this.OrAgentAddress(searchTerm);
            this.OrContact(searchTerm);
            return this;
        }

        /// <summary>
        /// FullName for the SubmissionSettingsEntitySpecification.
        /// </summary>
        /// <param name="searchTerm">
        /// The search term.
        /// </param>
        /// <returns>
        /// The <see cref="SubmissionSettingsEntitySpecification"/>.
        /// </returns>
        public SubmissionSettingsEntitySpecification OrFullName(string searchTerm)
        {
            // Exact match on contact forenames, one space and contact surname; partial names do
            // not match here.
            this.OrExpression(args => args.ContactForenames + " " + args.ContactSurname == searchTerm, "OrFullName", searchTerm);
            return this;
        }

        /// <summary>
        /// The or user name.
        /// </summary>
        /// <param name="searchTerm">
        /// The search term.
        /// </param>
        /// <returns>
        /// The <see cref="SubmissionSettingsEntitySpecification"/>.
        /// </returns>
        public SubmissionSettingsEntitySpecification OrUserName(string searchTerm)
        {
            this.OrExpression(args => args.UserName.Contains(searchTerm), "OrUserName", searchTerm);
            return this;
        }

        /// <summary>
        /// The or AgentCountry.
        /// </summary>
        /// <param name="searchTerm">
        /// The search term.
        /// </param>
        /// <returns>
        /// The <see cref="SubmissionSettingsEntitySpecification"/>.
        /// </returns>
        public SubmissionSettingsEntitySpecification OrAgentCountry(string searchTerm)
        {
            this.OrExpression(args => args.AgentCountry.Contains(searchTerm), "OrAgentCountry", searchTerm);
            return this;
        }

        /// <summary>
        /// The or AgentName.
        /// </summary>
        /// <param name="searchTerm">
        /// The search term.
        /// </param>
        /// <returns>
        /// The <see cref="SubmissionSettingsEntitySpecification"/>.
        /// </returns>
        public SubmissionSettingsEntitySpecification OrAgentName(string searchTerm)
        {
            this.OrExpression(args => args.AgentName.Contains(searchTerm), "OrAgentName", searchTerm);
            return this;
        }

        /// <summary>
        /// The or ContactSurname.
        /// </summary>
        /// <param name="searchTerm">
        /// The search term.
        /// </param>
        /// <returns>
        /// The <see cref="SubmissionSettingsEntitySpecification"/>.
        /// </returns>
        public SubmissionSettingsEntitySpecification OrContactSurname(string searchTerm)
        {
            this.OrExpression(args => args.ContactSurname.Contains(searchTerm), "OrContactSurname", searchTerm);
            return this;
        }

        /// <summary>
        /// The or ContactForenames.
        /// </summary>
        /// <param name="searchTerm">
        /// The search term.
        /// </param>
        /// <returns>
        /// The <see cref="SubmissionSettingsEntitySpecification"/>.
        /// </returns>
        public SubmissionSettingsEntitySpecification OrContactForenames(string searchTerm)
        {
            this.OrExpression(args => args.ContactForenames.Contains(searchTerm), "OrContactForenames", searchTerm);
            return this;
        }

        /// <summary>
        /// The or ContactTitle.
        /// </summary>
        /// <param name="searchTerm">
        /// The search term.
        /// </param>
        /// <returns>
        /// The <see cref="SubmissionSettingsEntitySpecification"/>.
        /// </returns>
        public SubmissionSettingsEntitySpecification OrContactTitle(string searchTerm)
        {
            this.OrExpression(args => args.ContactTitle.Contains(searchTerm), "OrContactTitle", searchTerm);
            return this;
        }

        /// <summary>
        /// The or AgentContactSurname.
        /// </summary>
        /// <param name="searchTerm">
        /// The search term.
        /// </param>
        /// <returns>
        /// The <see cref="SubmissionSettingsEntitySpecification"/>.
        /// </returns>
        public SubmissionSettingsEntitySpecification OrAgentContactSurname(string searchTerm)
        {
            this.OrExpression(args => args.AgentContactSurname.Contains(searchTerm), "OrAgentContactSurname", searchTerm);
            return this;
        }

        /// <summary>
        /// The or AgentContactForename.
        /// </summary>
        /// <param name="searchTerm">
        /// The search term.
        /// </param>
        /// <returns>
        /// The <see cref="SubmissionSettingsEntitySpecification"/>.
        /// </returns>
        public SubmissionSettingsEntitySpecification OrAgentContactForename(string searchTerm)
        {
            this.OrExpression(args => args.AgentContactForename.Contains(searchTerm), "OrAgentContactForename", searchTerm);
            return this;
        }

        /// <summary>
        /// The or Address.
        /// </summary>
        /// <param name="searchTerm">
        /// The search term.
        /// </param>
        /// <returns>
        /// The <see cref="SubmissionSettingsEntitySpecification"/>.
        /// </returns>
        public SubmissionSettingsEntitySpecification OrAgentAddress(string searchTerm)
        {
            // One alternative covers every agent address line and the postcode, so a hit on any
            // line returns the record under the single "OrAddress" label.
            this.OrExpression(args => args.AgentAddress.Line1.Contains(searchTerm)
                                    || args.AgentAddress.Line2.Contains(searchTerm)
                                    || args.AgentAddress.Line3.Contains(searchTerm)
                                    || args.AgentAddress.Line4.Contains(searchTerm)
                                    || args.AgentAddress.Line5.Contains(searchTerm)
                                    || args.AgentAddress.Postcode.Contains(searchTerm), "OrAddress", searchTerm);
            return this;
        }

        /// <summary>
        /// The or Contact.
        /// </summary>
        /// <param name="searchTerm">
        /// The search term.
        /// </param>
        /// <returns>
        /// The <see cref="SubmissionSettingsEntitySpecification"/>.
        /// </returns>
        public SubmissionSettingsEntitySpecification OrContact(string searchTerm)
        {
            // Telephone, email and fax are tested together, so a term such as part of an email
            // domain matches through this one alternative.
            this.OrExpression(args => args.Contact.Telephone.Contains(searchTerm)
                                    || args.Contact.Email.Contains(searchTerm)
                                    || args.Contact.Fax.Contains(searchTerm), "OrContact", searchTerm);
            return this;
        }
    }
}
