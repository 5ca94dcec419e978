/*
 * Holds one person's line of pension data: who they are and how to reach them, their enrolment
 * details, and the pay-period contributions, plus the import or export type and period the line
 * belongs to. Nearly every value is nullable, so a field that was not supplied stays null and can
 * be told apart from a supplied zero, false or first enum member. SchemeIdentifier derives the key
 * that lines are grouped by from the scheme and employer references. Clone builds a new record by
 * copying the properties one by one.
 */
using System;
using SDK.DataProvision.Interfaces;

namespace Autoenrolment.DataProvision.Interfaces
{
    /* Becomes non-serializable because we don't need to store the IDs for each data record
     * It was added to align the new variable names with the old SWF letter mappings */
    public class PensionDataRecord : ICloneable
    {
        //This is consistently used to group file lines
        public string SchemeIdentifier
        {
            // An empty or null scheme reference falls back to the employer reference, so records
            // without a scheme still group under their employer.
            get { return string.IsNullOrEmpty(SchemeReference) ? EmployerReference : SchemeReference; }            
        }

        /// <summary>
        /// ImportType and ExportType are not nullable, so a new record starts at each enum's zero
        /// value until they are assigned.
        /// </summary>
        public ImportType ImportType { get; set; }
        public ExportType ExportType { get; set; }
        public string Period { get; set; }

        /// <summary>
        /// EmployerReference doubles as the grouping key when SchemeReference is null or empty, so
        /// changing it can move records without a scheme into another group.
        /// </summary>
        public string EmployerReference { get; set; }
        /// <summary>
        /// Only null and "" count as missing for SchemeIdentifier: "S1" gives "S1", "" with
        /// employer "E1" gives "E1", but a single space is kept and becomes the key itself.
        /// </summary>
        public string SchemeReference { get; set; }
        public string RowHeader { get; set; }
        /// <summary>
        /// Nullable like Gender below: null means no title was supplied, which is kept apart from
        /// any member of the enum.
        /// </summary>
        public Title? Title { get; set; }
        public string Forename { get; set; }
        public string Middlename { get; set; }
        public string Surname { get; set; }
        public Gender? Gender { get; set; }
        public DateTime? DateOfBirth { get; set; }
        /// <summary>
        /// Nothing here links NiNumber, IsNinoUnavailable and AlternativeUniqueId; each is set on
        /// its own and the record may carry any mix of them.
        /// </summary>
        public string NiNumber { get; set; }
        public bool? IsNinoUnavailable { get; set; }
        public string AlternativeUniqueId { get; set; }
        public string AddressLine1 { get; set; }
        public string AddressLine2 { get; set; }
        public string AddressLine3 { get; set; }
        public string AddressLine4 { get; set; }
        public string AddressLine5 { get; set; }
        public string PostCode { get; set; }
        public string Country { get; set; }
        /// <summary>
        /// Unlike the other flags this bool is not nullable, so a record that never sets it reads
        /// as false.
        /// </summary>
        public bool EmailSetup { get; set; }
        public string WorkEmail { get; set; }
        public string PersonalEmail { get; set; }
        public string WorkPhoneNumber { get; set; }
        public string HomePhoneNumber { get; set; }
        public string MobilePhoneNumber { get; set; }

        //AE1 & AE2 specific fields
        public bool? EnrolmentInfoReceived { get; set; }

        /// <summary>
        /// Null here means no enrolment type at all, which is not the same as
        /// EnrolmentType.Unknown, the enum's zero value.
        /// </summary>
        public EnrolmentType? EnrolmentType { get; set; }
        /// <summary>
        /// JobHolderType's aliases share values, so a record holding EligibleJobHolder equals one
        /// holding Eligible, and no comparison can tell which name was assigned.
        /// </summary>
        public JobHolderType? AEType { get; set; }
        public string GroupName { get; set; }
        public string PaymentSource { get; set; }
        /// <summary>
        /// These dates are independent nullable values, and this class enforces no order between
        /// them, such as LeaveDate coming after StartDate.
        /// </summary>
        public DateTime? StartDate { get; set; }
        public DateTime? LeaveDate { get; set; }
        public DateTime? EligibilityDate { get; set; }
        public DateTime? OptInDate { get; set; }
        public DateTime? OptOutDate { get; set; }
        public DateTime? SchemeJoinDate { get; set; }
        public DateTime? SchemeJoinInformationSuppliedDate { get; set; }
        /// <summary>
        /// A non-nullable enum, so an unset record carries the enum's zero value rather than null.
        /// </summary>
        public StarterLeaverStatus StarterLeaverFlag { get; set; }
        /// <summary>
        /// Null means no earnings figure was supplied, while 0 is a real zero amount; the refunds
        /// below follow the same rule.
        /// </summary>
        public decimal? TaxPeriodQualifyingTotalEarnings { get; set; }
        public decimal? TaxPeriodQualifyingPensionableEarnings { get; set; }
        public DateTime? DeferralDate { get; set; }
        public bool? IsOverseasNational { get; set; }
        public decimal? EmployerContributionRefund { get; set; }
        public decimal? MemberContributionRefund { get; set; }

        //AE3 specific fields
        public DateTime? PaymentDueDate { get; set; }

        /// <summary>
        /// The pay period bounds are stored as given, with no check that the start falls before the
        /// end.
        /// </summary>
        public DateTime? PayPeriodStart { get; set; }
        public DateTime? PayPeriodEnd { get; set; }
        /// <summary>
        /// Not nullable, so an unassigned frequency reads as the Frequency enum's zero value rather
        /// than as missing.
        /// </summary>
        public Frequency PayFrequency { get; set; }
        /// <summary>
        /// The earnings and the two contribution amounts are each nullable on their own, so a line
        /// can carry earnings while a contribution stays null.
        /// </summary>
        public decimal? PensionableEarnings { get; set; }
        public decimal? EmployerContribution { get; set; }
        public decimal? MemberContribution { get; set; }
        /// <summary>
        /// Defaults to NotSet (0) when never assigned.
        /// </summary>
        public ContributionReducedPaymentReason ReducedPaymentReason { get; set; }
        /// <summary>
        /// A nullable date, so null means no non-payment date was recorded, apart from whatever
        /// ReducedPaymentReason holds.
        /// </summary>
        public DateTime? NonPaymentDate { get; set; }
        /// <summary>
        /// The NewGroup and NewPaymentSource values sit beside GroupName and PaymentSource, so one
        /// record can hold a member's group both before and after a change.
        /// </summary>
        public string NewGroupName { get; set; }
        public DateTime? NewGroupDateChanged { get; set; }
        public string NewPaymentSource { get; set; }
        public decimal? NewGroupPensionableEarnings { get; set; }
        public decimal? NewGroupEmployerContribution { get; set; }
        public decimal? NewGroupMemberContribution { get; set; }
        /// <summary>
        /// Kept as text, so any leading zeros or formatting in the supplied reference are stored
        /// exactly as given.
        /// </summary>
        public string OptOutReferenceNumber { get; set; }
        /// <summary>
        /// Plain bool, so an unset record reads as false rather than unknown.
        /// </summary>
        public bool OptOutNotice { get; set; }
        /// <summary>
        /// These three amounts run parallel to PensionableEarnings and the two contributions above,
        /// for a second enrolment on the same line, and default to null.
        /// </summary>
        public decimal? SecondEnrolmentPensionableEarnings { get; set; }
        public decimal? SecondEnrolmentEmployerContribution { get; set; }
        public decimal? SecondEnrolmentMemberContribution { get; set; }
        /// <summary>
        /// The processed and effective cessation dates are two separate values, and nothing here
        /// requires them to match or fall in a given order.
        /// </summary>
        public DateTime? ContributionCessationProcessedDate { get; set; }
        public DateTime? ContributionCessationEffectiveDate { get; set; }
        //These properties are unused, i.e. always blank, kept only to align the new code with old records
        public string Blank1 { get; set; }
        /// <summary>
        /// Clone leaves this and Blank3 at null in the copy, whatever the source record holds.
        /// </summary>
        public string Blank2 { get; set; }
        public string Blank3 { get; set; }

        /// <summary>
        /// Blank1, Blank2 and Blank3 are not copied, so a clone has them at their defaults.
        /// Reference-typed values are shared with the source, not duplicated.
        /// </summary>
        public object Clone()
        {
           // Add any new property here too, or clones will silently lose it.
           return new PensionDataRecord
           {
               ExportType = ExportType,
               ImportType = ImportType,
               Period = Period,
               EmployerReference = EmployerReference,
               SchemeReference = SchemeReference,
               RowHeader = RowHeader,
               Title = Title,
               Forename = Forename,
               Middlename = Middlename,
               Surname = Surname,
               Gender = Gender,
               DateOfBirth = DateOfBirth,
               NiNumber = NiNumber,
               IsNinoUnavailable = IsNinoUnavailable,
               AlternativeUniqueId = AlternativeUniqueId,
               AddressLine1 = AddressLine1,
               AddressLine2 = AddressLine2,
               AddressLine3 = AddressLine3,
               AddressLine4 = AddressLine4,
               AddressLine5 = AddressLine5,
               PostCode = PostCode,
               Country = Country,
               EmailSetup = EmailSetup,
               WorkEmail = WorkEmail,
               PersonalEmail = PersonalEmail,
               WorkPhoneNumber = WorkPhoneNumber,
               HomePhoneNumber = HomePhoneNumber,
               MobilePhoneNumber = MobilePhoneNumber,
               EnrolmentInfoReceived = EnrolmentInfoReceived,
               EnrolmentType = EnrolmentType,
               AEType = AEType,
               GroupName = GroupName,
               PaymentSource = PaymentSource,
               StartDate = StartDate,
               LeaveDate = LeaveDate,
               EligibilityDate = EligibilityDate,
               OptInDate = OptInDate,
               OptOutDate = OptOutDate,
               SchemeJoinDate = SchemeJoinDate,
               SchemeJoinInformationSuppliedDate = SchemeJoinInformationSuppliedDate,
               StarterLeaverFlag = StarterLeaverFlag,
               TaxPeriodQualifyingTotalEarnings = TaxPeriodQualifyingTotalEarnings,
               TaxPeriodQualifyingPensionableEarnings = TaxPeriodQualifyingPensionableEarnings,
               DeferralDate = DeferralDate,
               IsOverseasNational = IsOverseasNational,
               EmployerContributionRefund = EmployerContributionRefund,
               MemberContributionRefund = MemberContributionRefund,
               PaymentDueDate = PaymentDueDate,
               PayPeriodStart = PayPeriodStart,
               PayPeriodEnd = PayPeriodEnd,
               PayFrequency = PayFrequency,
               PensionableEarnings = PensionableEarnings,
               EmployerContribution = EmployerContribution,
               MemberContribution = MemberContribution,
               ReducedPaymentReason = ReducedPaymentReason,
               NonPaymentDate = NonPaymentDate,
               NewGroupName = NewGroupName,
               NewGroupDateChanged = NewGroupDateChanged,
               NewPaymentSource = NewPaymentSource,
               NewGroupPensionableEarnings = NewGroupPensionableEarnings,
               NewGroupEmployerContribution = NewGroupEmployerContribution,
               NewGroupMemberContribution = NewGroupMemberContribution,
               OptOutReferenceNumber = OptOutReferenceNumber,
               OptOutNotice = OptOutNotice,
               SecondEnrolmentPensionableEarnings = SecondEnrolmentPensionableEarnings,
               SecondEnrolmentEmployerContribution = SecondEnrolmentEmployerContribution,
               SecondEnrolmentMemberContribution = SecondEnrolmentMemberContribution,
               ContributionCessationProcessedDate = ContributionCessationProcessedDate,
               ContributionCessationEffectiveDate = ContributionCessationEffectiveDate
            };
        }
    }
}
