/*
 * Holds the text labels for pension record fields as shared strings. They cover payment source and
 * employee group (current and new), contribution cessation and opt-out dates, employee identity,
 * address, contact details, and contribution and refund amounts.
 */
namespace Autoenrolment.DataProvision
{
    public static class FieldNames
    {
        public const string ProviderRef = "Providers Reference";
        public const string PaySource = "Payment Source name";
        public const string EmployeeGroup = "Employee Group name";
        public const string NewEmployeeGroup = "New Group name";
        public const string NewPaySource = "New Payment Source name";
        public const string ContributionCessationProcessedDate = "Cease contribution processed date";
        public const string ContributionCessationEffectiveDate = "Cease contribution effective date";
        public const string OptOutDate = "Opt out notification date";
        public const string NiNumber = "NI Number";
        public const string EmployeeId = "Unique Employee Identifier";
        public const string EmployeeTitle = "Title";
        public const string Forename = "Employee Forename";
        public const string MiddleName = "Employee Middle Name";
        public const string Surname = "Employee Surname";
        public const string EmployeeDateOfBirth = "Date Of Birth";
        public const string EnrolmentDate = "Enrolment Date";
        public const string EnrolmentType = "Enrolment Type";
        public const string PaymentFrequency = "Payment Frequency";
        public const string OptOutRefNumber = "Opt-Out Reference Number";
        public const string HomePhomeNumber = "Home Phone Number";
        public const string MobilePhomeNumber = "Mobile Phone Number";
        public const string AddressLine = "Address Line";
        public const string AddressLine1 = "First Address Line";
        public const string AddressLine2 = "Second Address Line";
        /// <summary>
        /// Street and TownOrCity have labels of their own, separate from AddressLine1 and
        /// AddressLine2, so each label string names one field even where two fields describe the
        /// same address line.
        /// </summary>
        public const string Street = "Street name (first address line)";
        public const string TownOrCity = "Town or City (second address line)";
        public const string PostCode = "Postcode";
        public const string EmployerContribution = "Employer contribution";
        public const string MemberContribution = "Member contribution";
        public const string EmployerContributionRefund = "Employer contribution refund";
        public const string MemberContributionRefund = "Member contribution refund";

        /// <summary>
        /// Unlike the rest, these two are static fields rather than constants. They are not
        /// compile-time values, so they cannot appear in attribute arguments or switch case labels,
        /// and code can reassign them.
        /// </summary>
        public static string WorkEmail = "Work Email";
        public static string PersonalEmail = "Personal Email";
    }
}
