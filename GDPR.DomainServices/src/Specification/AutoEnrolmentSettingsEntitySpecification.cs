using SDK.DomainServices;

namespace GDPR.DomainServices.Specification
{
    /// <summary>
    /// Search rules for auto enrolment contact details: names, job title, five address lines,
    /// postcode, email and telephone.
    /// </summary>
    public class AutoEnrolmentSettingsEntitySpecification : CompositeSpecification<AutoEnrolmentSettingEntity>
    {
        /// <summary>
        /// Perform a full text search
        /// </summary>
        /// <param name="searchTerm"></param>
        /// <returns></returns>
        public AutoEnrolmentSettingsEntitySpecification MultiFieldSearch(string searchTerm)
        {
            // Each field adds its own OR branch, so a match in any one of the eleven fields
            // returns the record; OrFullName is not part of this search.
            OrContactSurname(searchTerm);
            OrContactForename(searchTerm);
            OrContactJobTitle(searchTerm);
            OrContactAddress1(searchTerm);
            OrContactAddress2(searchTerm);
            OrContactAddress3(searchTerm);
            OrContactAddress4(searchTerm);
            OrContactAddress5(searchTerm);
            OrContactPostcode(searchTerm);
            OrContactEmailAddress(searchTerm);
            OrContactTelephone(searchTerm);
            return this;
        }

        #region "Or" Criteria

        /// <summary>
        /// OrFullName - 
        /// <example> Example : AutoEnrolmentSettingsEntity OrFullName(string searchTerm) </example>
        ///<param name="searchTerm">string to be used to find the contact's forename and surname</param>
        /// <returns>AutoEnrolmentSettingsEntitySpecification</returns>        
        /// </summary>
        public AutoEnrolmentSettingsEntitySpecification OrFullName(string searchTerm)
        {
            // Exact match on forename, a space, then surname; "Jo Smith" matches only when the
            // joined text is exactly that.
            OrExpression(args => args.ContactForename + " " + args.ContactSurname == searchTerm, nameof(OrFullName),
                searchTerm);

            // Splits on single spaces, so a double space or a leading space produces empty items
            // and changes the count.
            var searchItems = searchTerm.Split(' ');

            // Only two-word terms get the looser match; one word or three or more words rely on
            // the exact full-name branch alone.
            if (searchItems.Length == 2)
            {
                // For "Jo Smith" the forename need only contain "Jo", but the surname must equal
                // "Smith" exactly.
                OrExpression(header => header.ContactForename.Contains(searchItems[0]) &&
                                       header.ContactSurname == searchItems[1], "OrFullName2", new object[] { searchItems[0],
                    searchItems[1] });
            }

            return this;
        }

        /// <summary>
        /// OrContactSurnames - 
        /// <example> Example : AutoEnrolmentSettingsEntity OrContactSurnames(string searchTerm) </example>
        ///<param name="searchTerm">string to be used to find the ContactSurnames</param>
        /// <returns>AutoEnrolmentSettingsEntitySpecification</returns>        
        /// </summary>
        public AutoEnrolmentSettingsEntitySpecification OrContactSurname(string searchTerm)
        {
            // The criterion name here is "OrContactSurnames", which differs from the method name.
            OrExpression(args => args.ContactSurname.Contains(searchTerm), "OrContactSurnames", searchTerm);
            return this;
        }

        /// <summary>
        /// OrContactForename - 
        /// <example> Example : AutoEnrolmentSettingsEntity OrContactForename(string searchTerm) </example>
        ///<param name="searchTerm">string to be used to find the ContactForename</param>
        /// <returns>AutoEnrolmentSettingsEntitySpecification</returns>        
        /// </summary>
        public AutoEnrolmentSettingsEntitySpecification OrContactForename(string searchTerm)
        {
            // Substring match on the forename, independent of surname.
            OrExpression(args => args.ContactForename.Contains(searchTerm), nameof(OrContactForename), searchTerm);
            return this;
        }

        /// <summary>
        /// OrContactJobTitle - 
        /// <example> Example : AutoEnrolmentSettingsEntity OrContactJobTitle(string searchTerm) </example>
        ///<param name="searchTerm">string to be used to find the ContactJobTitle</param>
        /// <returns>AutoEnrolmentSettingsEntitySpecification</returns>        
        /// </summary>
        public AutoEnrolmentSettingsEntitySpecification OrContactJobTitle(string searchTerm)
        {
            // Adds an OR branch for the job title.
            OrExpression(args => args.ContactJobTitle.Contains(searchTerm), nameof(OrContactJobTitle), searchTerm);
            return this;
        }

        /// <summary>
        /// OrContactAddress1 - 
        /// <example> Example : AutoEnrolmentSettingsEntity OrContactAddress1(string searchTerm) </example>
        ///<param name="searchTerm">string to be used to find the ContactAddress1</param>
        /// <returns>AutoEnrolmentSettingsEntitySpecification</returns>        
        /// </summary>
        public AutoEnrolmentSettingsEntitySpecification OrContactAddress1(string searchTerm)
        {
            // Address lines are searched separately; a term spanning two lines will not match.
            OrExpression(args => args.ContactAddress1.Contains(searchTerm), nameof(OrContactAddress1), searchTerm);
            return this;
        }

        /// <summary>
        /// OrContactAddress2 - 
        /// <example> Example : AutoEnrolmentSettingsEntity OrContactAddress2(string searchTerm) </example>
        ///<param name="searchTerm">string to be used to find the ContactAddress2</param>
        /// <returns>AutoEnrolmentSettingsEntitySpecification</returns>        
        /// </summary>
        public AutoEnrolmentSettingsEntitySpecification OrContactAddress2(string searchTerm)
        {
            // Second address line, searched on its own.
            OrExpression(args => args.ContactAddress2.Contains(searchTerm), nameof(OrContactAddress2), searchTerm);
            return this;
        }

        /// <summary>
        /// OrContactAddress3 - 
        /// <example> Example : AutoEnrolmentSettingsEntity OrContactAddress3(string searchTerm) </example>
        ///<param name="searchTerm">string to be used to find the ContactAddress3</param>
        /// <returns>AutoEnrolmentSettingsEntitySpecification</returns>        
        /// </summary>
        public AutoEnrolmentSettingsEntitySpecification OrContactAddress3(string searchTerm)
        {
            // Third address line, searched on its own.
            OrExpression(args => args.ContactAddress3.Contains(searchTerm), nameof(OrContactAddress3), searchTerm);
            return this;
        }

        /// <summary>
        /// OrContactAddress4 - 
        /// <example> Example : AutoEnrolmentSettingsEntity OrContactAddress4(string searchTerm) </example>
        ///<param name="searchTerm">string to be used to find the ContactAddress4</param>
        /// <returns>AutoEnrolmentSettingsEntitySpecification</returns>        
        /// </summary>
        public AutoEnrolmentSettingsEntitySpecification OrContactAddress4(string searchTerm)
        {
            // Fourth address line, searched on its own.
            OrExpression(args => args.ContactAddress4.Contains(searchTerm), nameof(OrContactAddress4), searchTerm);
            return this;
        }

        /// <summary>
        /// OrContactAddress5 - 
        /// <example> Example : AutoEnrolmentSettingsEntity OrContactAddress5(string searchTerm) </example>
        ///<param name="searchTerm">string to be used to find the ContactAddress5</param>
        /// <returns>AutoEnrolmentSettingsEntitySpecification</returns>        
        /// </summary>
        public AutoEnrolmentSettingsEntitySpecification OrContactAddress5(string searchTerm)
        {
            // Fifth address line, searched on its own.
            OrExpression(args => args.ContactAddress5.Contains(searchTerm), nameof(OrContactAddress5), searchTerm);
            return this;
        }

        /// <summary>
        /// OrContactPostcode - 
        /// <example> Example : AutoEnrolmentSettingsEntity OrContactPostcode(string searchTerm) </example>
        ///<param name="searchTerm">string to be used to find the ContactPostcode</param>
        /// <returns>AutoEnrolmentSettingsEntitySpecification</returns>        
        /// </summary>
        public AutoEnrolmentSettingsEntitySpecification OrContactPostcode(string searchTerm)
        {
            // Plain substring match, so spacing in the stored postcode must match the term.
            OrExpression(args => args.ContactPostcode.Contains(searchTerm), nameof(OrContactPostcode), searchTerm);
            return this;
        }

        /// <summary>
        /// OrContactEmailAddress - 
        /// <example> Example : AutoEnrolmentSettingsEntity OrContactEmailAddress(string searchTerm) </example>
        ///<param name="searchTerm">string to be used to find the ContactEmailAddress</param>
        /// <returns>AutoEnrolmentSettingsEntitySpecification</returns>        
        /// </summary>
        public AutoEnrolmentSettingsEntitySpecification OrContactEmailAddress(string searchTerm)
        {
            // Adds an OR branch for the contact email address.
            OrExpression(args => args.ContactEmailAddress.Contains(searchTerm), nameof(OrContactEmailAddress), searchTerm);
            return this;
        }

        /// <summary>
        /// OrContactTelephone - 
        /// <example> Example : AutoEnrolmentSettingsEntity OrContactTelephone(string searchTerm) </example>
        ///<param name="searchTerm">string to be used to find the ContactTelephone</param>
        /// <returns>AutoEnrolmentSettingsEntitySpecification</returns>        
        /// </summary>
        public AutoEnrolmentSettingsEntitySpecification OrContactTelephone(string searchTerm)
        {
            // Substring match, so the digits and separators in the stored number must match the
            // term.
            OrExpression(args => args.ContactTelephone.Contains(searchTerm), nameof(OrContactTelephone), searchTerm);
            return this;
        }

        #endregion

    }
}
