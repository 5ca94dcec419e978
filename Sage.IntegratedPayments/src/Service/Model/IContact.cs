namespace Sage.IntegratedPayments.Service.Model
{
    /// <summary>
    /// Defines the fields used to provide contact details
    /// </summary>
    public interface IContact
    {
        /// <summary>
        /// Title of the individual that requested the service e.g. Mr, Mrs, Dr
        /// </summary>
        string Title { get; }

        /// <summary>
        /// The first name of the individual that requested the service
        /// </summary>
        string FirstName { get; }

        /// <summary>
        /// The middle name of the individual that requested the service
        /// </summary>
        string MiddleName { get; }

        /// <summary>
        /// The surname of the individual that requested the service
        /// </summary>
        string FamilyName { get; }

        /// <summary>
        /// The suffix, if any, of the individual that requested the service e.g. CBE
        /// </summary>
        string Suffix { get; }

        /// <summary>
        /// The job title of the individual that requested the service
        /// </summary>
        string JobTitle { get; }

        /// <summary>
        /// A telephone number provided in the event of contact
        /// </summary>
        string Telephone { get; }

        /// <summary>
        /// A mobile phone number provided in the event of contact
        /// </summary>
        string Mobile { get; }

        /// <summary>
        /// Another telephone number provided in the event of contact
        /// </summary>
        string Telephone2 { get; }

        /// <summary>
        /// The e.mail address of the individual that requested the service
        /// </summary>
        string EMail { get; }

        /// <summary>
        /// Free-text description of the contact, with no summary of its own. All members are
        /// read-only, so values are fixed by whoever builds the object; any of the strings may be
        /// absent, and nothing here enforces a format for names, phone numbers or the e-mail
        /// address.
        /// </summary>
        string Description { get; }
    }
}
