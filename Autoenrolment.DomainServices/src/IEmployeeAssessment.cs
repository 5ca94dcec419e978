/*
 * Describes one employee's row in an assessment. The row carries personal details, the pension
 * scheme with contribution figures, opt-in and opt-out data, postponement data, and flags such as
 * CanOptIn, CanOptOut, CanLeave and CanPostpone. Those flags are stored as settable values, not
 * computed by the row. Its three methods are Validate, HasEmployeeChanged and GetOrCreatePayValue.
 * HasEmployeeChanged returns void, so nothing it detects comes back to the caller as a return
 * value.
 */
using Autoenrolment.DomainServices.Interfaces.DataProxies.Navigation;
using Autoenrolment.DomainServices.Projections;
using SDK.CrossCutting;
using SDK.DomainServices.Interfaces;
using System;
using System.Collections.Generic;

namespace Autoenrolment.DomainServices
{
    public interface IEmployeeAssessment
    {
        IEmployeeNavigation Navigation { get; set; }

        string Surname { get; set; }

        string Forename { get; set; }

        string Title { get; set; }

        string Initials { get; set; }

        Gender Gender { get; set; }

        NICategory NICategory { get; set; }

        string TaxCode { get; set; }

        string NINumber { get; set; }

        string Group { get; set; }

        string WorksNumber { get; set; }

        string PayrollId { get; set; }

        EmployeePaymentPeriod PaymentPeriod { get; set; }

        /// <summary>
        /// PayFrequency is a settable property here, whereas IEmployee exposes it as a method.
        /// </summary>
        QualifyingEarningsPeriod PayFrequency { get; set; }

        DateTime? DateOfBirth { get; set; }

        Int32 Reference { get; set; }

        IIdentifier Department { get; set; }

        IIdentifier CostCentre { get; set; }

        String DepartmentDescription { get; set; }

        String CostCentreDescription { get; set; }

        /// <summary>
        /// AEType is typed JobHolderStatus and AEStatus is typed AutoEnrolmentStatus, matching the
        /// JobHolderStatus and AutoEnrolmentStatus properties of IEmployeeAEPay under different
        /// names.
        /// </summary>
        JobHolderStatus AEType { get; set; }

        AutoEnrolmentStatus AEStatus { get; set; }

        PensionScheme PensionScheme { get; set; }

        double? PensionEmployeeContribution { get; set; }

        double? PensionEmployerContribution { get; set; }

        /// <summary>
        /// These contribution types sit beside the nullable contribution values above, and nothing
        /// at the type level ties each type to its value.
        /// </summary>
        PensionContributionType PensionEmployeeContributionType { get; set; }

        PensionContributionType PensionEmployerContributionType { get; set; }

        double? PensionEmployeeAmount { get; set; }

        double? PensionEmployerAmount { get; set; }

        double? MaximumRefund { get; set; }

        double? EmployerRefund { get; set; }

        double? Refund { get; set; }

        double? Deferred { get; set; }

        double? PensionTotal { get; set; }

        ChangeReason ChangedThisPeriod { get; set; }

        Boolean Alerts { get; set; }

        Boolean NonUKWorker { get; set; }

        EmployeeDisableReason EmployeeDisable { get; set; }

        DateTime? LastProcessedDate { get; set; }

        DateTime? WorkStartDate { get; set; }

        DateTime? WorkEndDate { get; set; }

        PayStatus PayStatus { get; set; }

        Boolean HasOptedInInPrevious12Months { get; set; }

		DateTime? OptInRequestReceived { get; set; }

		String OptInAttachmentPath { get; set; }

		/// <summary>
		/// IEmployeeService.AttachOptInOutStatus produces booleans with the same names as out
		/// parameters; here they are plain stored values.
		/// </summary>
		Boolean CanOptIn { get; set; }

		DateTime? OptOutRequestReceived { get; set; }

		String OptOutAttachmentPath { get; set; }

		Boolean OptOutRefundFromEmployer { get; set; }

		Boolean OptOutRefundFromProvider { get; set; }

		double? OptOutRefund { get; set; }

		Boolean CanOptOut { get; set; }

		Boolean CanLeave { get; set; }

		Boolean CanPostpone { get; set; }

        DateTime? EnrolmentDate { get; set; }

        DateTime? PostponementEnd { get; set; }

        ChangeReason PostponementReason { get; set; }

        String PostponementReasonDetail { get; set; }

        /// <summary>
        /// The postponement gross figures are non-nullable doubles, so they have no null state to
        /// mark a value as absent.
        /// </summary>
        double PostponementAverageGross { get; set; }

        double PostponementLastPeriodGross { get; set; }
        double PostponementThisPeriodGross { get; set; }
        string AddressLine1 { get; set; }
        string AddressLine2 { get; set; }
        string AddressLine3 { get; set; }
        string AddressLine4 { get; set; }
        string AddressLine5 { get; set; }
        string PostCode { get; set; }
        string Country { get; set; }
        bool EmailSetup { get; set; }
        string WorkEmail { get; set; }
        string PersonalEmail { get; set; }

        ExclusionReason EnrolmentExclusionReason { get; set; }

        IEnumerable<IValidationResult> Validate(IEntityValidationContext validationContext);

        /// <summary>
        /// Takes the pay reference period bounds and a non-nullable process date, unlike the
        /// nullable process dates used across IEmployee.
        /// </summary>
        void HasEmployeeChanged(Projections.Company company, DateTime startOfPayRefPeriod, DateTime endOfPayRefPeriod, DateTime currentProcessDate);

        /// <summary>
        /// Has no cacheInMemory parameter, unlike the IEmployee version.
        /// </summary>
        EmployeeAEPay GetOrCreatePayValue();

		EmployeeValidationDescription ValidationDescription { get; set; }
    }
}
