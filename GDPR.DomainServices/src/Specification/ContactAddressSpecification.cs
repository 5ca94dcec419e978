using SDK.DomainServices;

namespace GDPR.DomainServices.Specification
{
    /// <summary>
    /// Search rules for contact addresses, with separate HMRC and Sage address and contact blocks.
    /// </summary>
    public class ContactAddressSpecification : CompositeSpecification<ContactAddressEntity>
    {
        /// <summary>
        /// Perform a full text search
        /// </summary>
        /// <param name="searchTerm"></param>
        /// <returns></returns>
        public ContactAddressSpecification MultiFieldSearch(string searchTerm)
        {
            // The multi-field search covers the HMRC blocks, reference and contact; the Sage
            // address and contact criteria are available but not included here.
            OrHMRCAddressDetails(searchTerm);
            OrHMRCContactDetails(searchTerm);
            OrReference(searchTerm);
            OrContact(searchTerm);
            return this;
        }

        #region "Or" Criteria

        /// <summary>
        /// OrHMRCAddressDetails - 
        /// <example> Example : ContactAddressEntity OrHMRCAddressDetails(string searchTerm) </example>
        ///<param name="searchTerm">string to be used to find HMRCAddressDetails</param>
        /// <returns>ContactAddressSpecification</returns>        
        /// </summary>
        public ContactAddressSpecification OrHMRCAddressDetails(string searchTerm)
        {
            // Any of the five HMRC address lines or the postcode containing the term is a match.
            OrExpression(args =>
                    args.HMRCAddress.Line1.Contains(searchTerm) ||
                    args.HMRCAddress.Line2.Contains(searchTerm) ||
                    args.HMRCAddress.Line3.Contains(searchTerm) ||
                    args.HMRCAddress.Line4.Contains(searchTerm) ||
                    args.HMRCAddress.Line5.Contains(searchTerm) ||
                    args.HMRCAddress.Postcode.Contains(searchTerm)
                , nameof(OrHMRCAddressDetails), searchTerm);

            return this;
        }


        /// <summary>
        /// OrSageAddressDetails - 
        /// <example> Example : ContactAddressEntity OrSageAddressDetails(string searchTerm) </example>
        ///<param name="searchTerm">string to be used to find SageAddressDetails</param>
        /// <returns>ContactAddressSpecification</returns>        
        /// </summary>
        public ContactAddressSpecification OrSageAddressDetails(string searchTerm)
        {
            // Same shape as the HMRC address search but reads the Sage address; it is only applied
            // when called directly.
            OrExpression(args =>
                    args.SageAddress.Line1.Contains(searchTerm) ||
                    args.SageAddress.Line2.Contains(searchTerm) ||
                    args.SageAddress.Line3.Contains(searchTerm) ||
                    args.SageAddress.Line4.Contains(searchTerm) ||
                    args.SageAddress.Line5.Contains(searchTerm) ||
                    args.SageAddress.Postcode.Contains(searchTerm)
                , nameof(OrSageAddressDetails), searchTerm);

            return this;
        }

        /// <summary>
        /// OrHMRCContactDetails - 
        /// <example> Example : ContactAddressEntity OrHMRCContactDetails(string searchTerm) </example>
        ///<param name="searchTerm">string to be used to find HMRCContactDetails</param>
        /// <returns>ContactAddressSpecification</returns>        
        /// </summary>
        public ContactAddressSpecification OrHMRCContactDetails(string searchTerm)
        {
            // The HMRC telephone, fax and email are tested together under one criterion name.
            OrExpression(args =>
                    args.HMRCContactDetails.Telephone.Contains(searchTerm) ||
                    args.HMRCContactDetails.Fax.Contains(searchTerm) ||
                    args.HMRCContactDetails.Email.Contains(searchTerm)
                , nameof(OrHMRCContactDetails), searchTerm);

            return this;
        }

        /// <summary>
        /// OrSageContactDetails - 
        /// <example> Example : ContactAddressEntity OrSageContactDetails(string searchTerm) </example>
        ///<param name="searchTerm">string to be used to find SageContactDetails</param>
        /// <returns>ContactAddressSpecification</returns>        
        /// </summary>
        public ContactAddressSpecification OrSageContactDetails(string searchTerm)
        {
            // Sage contact details are searched only when this method is called directly, not by
            // the multi-field search.
            OrExpression(args =>
                    args.SageContactDetails.Telephone.Contains(searchTerm) ||
                    args.SageContactDetails.Fax.Contains(searchTerm) ||
                    args.SageContactDetails.Email.Contains(searchTerm)
                , nameof(OrSageContactDetails), searchTerm);

            return this;
        }
        /// <summary>
        /// OrReference - 
        /// <example> Example : ContactAddressEntity OrReference(string searchTerm) </example>
        ///<param name="searchTerm">string to be used to find Reference</param>
        /// <returns>ContactAddressSpecification</returns>        
        /// </summary>
        public ContactAddressSpecification OrReference(string searchTerm)
        {
            // Substring match on the reference number.
            OrExpression(args =>
                    args.ReferenceNumber.Contains(searchTerm)
                , nameof(OrReference), searchTerm);

            return this;
        }

        /// <summary>
        /// OrContact - 
        /// <example> Example : ContactAddressEntity OrContact(string searchTerm) </example>
        ///<param name="searchTerm">string to be used to find Contact</param>
        /// <returns>ContactAddressSpecification</returns>        
        /// </summary>
        public ContactAddressSpecification OrContact(string searchTerm)
        {
            // Substring match on the contact field.
            OrExpression(args =>
                    args.Contact.Contains(searchTerm)
                , nameof(OrContact), searchTerm);

            return this;
        }

        #endregion

    }
}
