/*
 * Builds searches over employee entities on top of CompositeSpecification. MultiFieldSearch calls
 * thirty-one Or methods covering names, address, pay and tax details, employment terms, emergency
 * contact, personal details and contact data. Each of these adds a substring predicate with a
 * label and the term. OrFullName is the only method that inspects the term itself: it adds an
 * exact full-name predicate and, for two-word terms, a looser one. LeaveDate and GetEmployee add
 * AND predicates for narrowing by leave date or employee reference, and every method returns this
 * so calls chain.
 */
namespace GDPR.DomainServices.Specification 
{
    using SDK.DomainServices;
    using System;
    using System.Linq;

    /// <summary>
    /// Specifications for retrieving EmployeeEntity instances.
    /// </summary>
    public class EmployeeEntitySpecification : CompositeSpecification<EmployeeEntity>
    {
        /// <summary>
        /// Implement the multi-field search
        /// </summary>
        /// <param name="searchTerm">Term to be used to perform the search.</param>
        public EmployeeEntitySpecification MultiFieldSearch(string searchTerm)
        {
            // OrFullName runs first and may add two predicates, while each later call adds one. A
            // null term throws NullReferenceException at OrFullName's Split before any later call
            // runs. An empty term makes every substring predicate true for any non-null field,
            // since string.Contains("") is true for any string.
            OrFullName (searchTerm);
            OrAddress (searchTerm);
            OrPayslipComment(searchTerm);
            OrJobTitle(searchTerm);
            OrEnterPaymentNotes(searchTerm);
            OrPayrollID(searchTerm);
            OrSurname(searchTerm);
            OrForename(searchTerm);
            OrTitle(searchTerm);
            OrTaxCode(searchTerm);
            OrInitials(searchTerm);
            OrNINumber(searchTerm);
            OrWorksNumber(searchTerm);
            OrEmergencyContact(searchTerm);
            OrAnalysis1(searchTerm);
            OrAnalysis2(searchTerm);
            OrAnalysis3(searchTerm);
            OrAnalysis4(searchTerm);
            OrAnalysis5(searchTerm);
            OrPreviousSurname(searchTerm);
            OrEPayslips(searchTerm);
            OrTerms(searchTerm);
            OrEthnicOrigin(searchTerm);
            OrNationality(searchTerm);
            OrCounty(searchTerm);
            OrContactAddress(searchTerm);
            OrRelationship(searchTerm);
            OrEmployeePicture(searchTerm);
            OrPassportNumber(searchTerm);
            OrTelephone(searchTerm);
            OrWorkplacePostCode(searchTerm);
            return this; 
        }

        /// <summary>
        /// Provide an "or" filter for a full name
        /// </summary>
        /// <param name="searchTerm">Full name as a string with first and last name separated by a space.</param>
        public EmployeeEntitySpecification OrFullName (string searchTerm)
        {
            // Exact match on forename, one space, then surname; e.g. the term "John Smith" equals
            // Forename John plus Surname Smith, but a second given name stored in Forename breaks
            // the equality.
            OrExpression(args => args.Forename + " " + args.Surname == searchTerm, "OrFullName", searchTerm);
            // Splitting on single spaces keeps empty entries, so "John  Smith" with two spaces
            // yields three items and skips the looser predicate. A null term throws here.
            string[] searchItems = searchTerm.Split(' ');
            if(searchItems.Length == 2)
            {
                // Looser match for two-word terms: the first word is a substring of Forename and
                // the second word equals Surname exactly. E.g. "Jon Smith" matches Forename John
                // and Surname Smith, while "John Smi" does not match Smith. Both words are passed
                // as an object array under the separate label "OrFullName2".
                OrExpression(args => args.Forename.Contains(searchItems[0]) && args.Surname == searchItems[1], "OrFullName2", new object[] { searchItems[0], searchItems[1] });
            }
            return this;
        }

        /// <summary>
        /// If the leave date is before "leaveDate"
        /// </summary>
        /// <param name="leaveDate">Date for comparison to the leave date.</param>
        public EmployeeEntitySpecification LeaveDate(DateTime leaveDate)
        {
            // An AND predicate keeping employees whose WorkEndDate is strictly earlier than
            // leaveDate; anyone leaving exactly on leaveDate is left out.
            AndExpression(args => args.WorkEndDate < leaveDate, "LeaveDate", leaveDate);
            return this;
        }

        public EmployeeEntitySpecification OrAddress(string searchTerm)
        {
            // Any of the employee's five address lines or the postcode can match, e.g. a partial
            // postcode.
            OrExpression(args => args.Address.Line1.Contains(searchTerm) || args.Address.Line2.Contains(searchTerm) || args.Address.Line3.Contains(searchTerm) || args.Address.Line4.Contains(searchTerm) || args.Address.Line5.Contains(searchTerm) || args.Address.Postcode.Contains(searchTerm), "OrAddress", searchTerm);
            return this;
        }

        public EmployeeEntitySpecification OrEPayslips(string searchTerm)
        {
            // Matches on the e-payslip delivery email address, reached through the EPayslip
            // object.
            OrExpression(args => args.EPayslip.DeliveryEmailAddress.Contains(searchTerm), "OrEPayslips", searchTerm);
            return this;
        }

        public EmployeeEntitySpecification OrTerms(string searchTerm)
        {
            // One predicate spans all seven text fields of Terms, from the statement of employment
            // through the SSP details; a hit in any one of them is enough.
            OrExpression(args => args.Terms.StatementOfEmployment.Contains(searchTerm) || args.Terms.NoticePeriod.Contains(searchTerm) || args.Terms.NoticeDetails.Contains(searchTerm) || args.Terms.EmploymentPeriod.Contains(searchTerm) || args.Terms.EmploymentDetails.Contains(searchTerm) || args.Terms.SSPTerms.Contains(searchTerm) || args.Terms.SSPDetails.Contains(searchTerm), "OrTerms", searchTerm);
            return this;
        }

        public EmployeeEntitySpecification OrPayslipComment(string searchTerm)
        {
            // Substring match on the payslip comment text.
            OrExpression(args => args.PayslipComment.Contains(searchTerm), "OrPayslipComment", searchTerm);
            return this;
        }

        public EmployeeEntitySpecification OrJobTitle(string searchTerm)
        {
            // Substring match on the job title, so "Manager" also matches "Assistant Manager".
            OrExpression(args => args.JobTitle.Contains(searchTerm), "OrJobTitle", searchTerm);
            return this;
        }

        public EmployeeEntitySpecification OrEnterPaymentNotes(string searchTerm)
        {
            // Substring match on the payment notes.
            OrExpression(args => args.EnterPaymentNotes.Contains(searchTerm), "OrEnterPaymentNotes", searchTerm);
            return this;
        }

        public EmployeeEntitySpecification OrPayrollID(string searchTerm)
        {
            // A substring match, so the term "12" also matches payroll IDs such as "112" or
            // "1200".
            OrExpression(args => args.PayrollID.Contains(searchTerm), "OrPayrollID", searchTerm);
            return this;
        }

        public EmployeeEntitySpecification OrSurname(string searchTerm)
        {
            // Unlike OrFullName, this lets a single-word term match inside the surname alone.
            OrExpression(args => args.Surname.Contains(searchTerm), "OrSurname", searchTerm);
            return this;
        }

        public EmployeeEntitySpecification OrForename(string searchTerm)
        {
            // Lets a single-word term match inside the forename alone.
            OrExpression(args => args.Forename.Contains(searchTerm), "OrForename", searchTerm);
            return this;
        }

        public EmployeeEntitySpecification OrTitle(string searchTerm)
        {
            OrExpression(args => args.Title.Contains(searchTerm), "OrTitle", searchTerm);
            return this;
        }

        public EmployeeEntitySpecification OrTaxCode(string searchTerm)
        {
            // A partial tax code, such as only its letter suffix, is enough to match.
            OrExpression(args => args.TaxCode.Contains(searchTerm), "OrTaxCode", searchTerm);
            return this;
        }

        public EmployeeEntitySpecification OrInitials(string searchTerm)
        {
            // Substring match on the initials.
            OrExpression(args => args.Initials.Contains(searchTerm), "OrInitials", searchTerm);
            return this;
        }

        public EmployeeEntitySpecification OrNINumber(string searchTerm)
        {
            // Part of the NI number is enough to match.
            OrExpression(args => args.NINumber.Contains(searchTerm), "OrNINumber", searchTerm);
            return this;
        }

        public EmployeeEntitySpecification OrWorksNumber(string searchTerm)
        {
            // Substring match on the works number.
            OrExpression(args => args.WorksNumber.Contains(searchTerm), "OrWorksNumber", searchTerm);
            return this;
        }

        public EmployeeEntitySpecification OrEmergencyContact(string searchTerm)
        {
            // Matches on the emergency contact field; that contact's address is searched
            // separately by OrContactAddress.
            OrExpression(args => args.EmergencyContact.Contains(searchTerm), "OrEmergencyContact", searchTerm);
            return this;
        }

        public EmployeeEntitySpecification OrAnalysis1(string searchTerm)
        {
            // The five Analysis fields each get their own predicate and label, Analysis1 to
            // Analysis5.
            OrExpression(args => args.Analysis1.Contains(searchTerm), "OrAnalysis1", searchTerm);
            return this;
        }

        public EmployeeEntitySpecification OrAnalysis2(string searchTerm)
        {
            OrExpression(args => args.Analysis2.Contains(searchTerm), "OrAnalysis2", searchTerm);
            return this;
        }

        public EmployeeEntitySpecification OrAnalysis3(string searchTerm)
        {
            OrExpression(args => args.Analysis3.Contains(searchTerm), "OrAnalysis3", searchTerm);
            return this;
        }

        public EmployeeEntitySpecification OrAnalysis4(string searchTerm)
        {
            OrExpression(args => args.Analysis4.Contains(searchTerm), "OrAnalysis4", searchTerm);
            return this;
        }

        public EmployeeEntitySpecification OrAnalysis5(string searchTerm)
        {
            OrExpression(args => args.Analysis5.Contains(searchTerm), "OrAnalysis5", searchTerm);
            return this;
        }

        public EmployeeEntitySpecification OrPreviousSurname(string searchTerm)
        {
            // Lets a search find an employee by a surname used before the current one.
            OrExpression(args => args.PreviousSurname.Contains(searchTerm), "OrPreviousSurname", searchTerm);
            return this;
        }

        public EmployeeEntitySpecification OrEthnicOrigin(string searchTerm)
        {
            OrExpression(args => args.EthnicOrigin.Contains(searchTerm), "OrEthnicOrigin", searchTerm);
            return this;
        }

        public EmployeeEntitySpecification OrNationality(string searchTerm)
        {
            OrExpression(args => args.Nationality.Contains(searchTerm), "OrNationality", searchTerm);
            return this;
        }

        public EmployeeEntitySpecification OrCounty(string searchTerm)
        {
            OrExpression(args => args.Country.Contains(searchTerm), "OrCounty", searchTerm);
            return this;
        }

        public EmployeeEntitySpecification OrContactAddress(string searchTerm)
        {
            // Searches the emergency contact's address lines and postcode, not the employee's own
            // Address, which OrAddress covers.
            OrExpression(args => args.EmergencyContactAddress.Line1.Contains(searchTerm) || args.EmergencyContactAddress.Line2.Contains(searchTerm) || args.EmergencyContactAddress.Line3.Contains(searchTerm)
            || args.EmergencyContactAddress.Line4.Contains(searchTerm) || args.EmergencyContactAddress.Line5.Contains(searchTerm) ||
            args.EmergencyContactAddress.Postcode.Contains(searchTerm), "OrAddress", searchTerm);
            return this;
        }

        public EmployeeEntitySpecification OrEmailAddress(string searchTerm)
        {
            // Matches on the email held in the Contact object, the same object OrTelephone reads.
            OrExpression(args => args.Contact.Email.Contains(searchTerm), "OrEmailAddress", searchTerm);
            return this;
        }

        public EmployeeEntitySpecification OrRelationship(string searchTerm)
        {
            // Substring match on the Relationship field.
            OrExpression(args => args.Relationship.Contains(searchTerm), "OrRelationship", searchTerm);
            return this;
        }

        public EmployeeEntitySpecification OrEmployeePicture(string searchTerm)
        {
            // Searches only the Notes text attached to EmployeePicture.
            OrExpression(args => args.EmployeePicture.Notes.Contains(searchTerm), "OrEmployeePicture", searchTerm);
            return this;
        }

        public EmployeeEntitySpecification OrPassportNumber(string searchTerm)
        {
            // Part of a passport number is enough to match.
            OrExpression(args => args.PassportNumber.Contains(searchTerm), "OrPassportNumber", searchTerm);
            return this;
        }

        public EmployeeEntitySpecification OrTelephone(string searchTerm)
        {
            // Matches on the telephone held in the Contact object.
            OrExpression(args => args.Contact.Telephone.Contains(searchTerm), "OrTelephone", searchTerm);
            return this;
        }

        public EmployeeEntitySpecification OrWorkplacePostCode(string searchTerm)
        {
            // Substring match on the workplace postcode, e.g. just its outward part.
            OrExpression(args => args.WorkplacePostCode.Contains(searchTerm), "OrWorkplacePostCode", searchTerm);
            return this;
        }

        public EmployeeEntitySpecification GetEmployee(int reference)
        {
            // An AND predicate for one employee: it casts UID directly to EmployeeIdentifier and
            // compares Reference for equality. Unlike the as casts in the car specifications, the
            // direct cast throws InvalidCastException rather than yielding null when UID is
            // another type.
            AndExpression(args => ((EmployeeIdentifier)args.UID).Reference == reference, "GetEmployee", reference);
            return this;
        }
    }
}
