/*
 * Carries one employee's auto-enrolment data between the app service and its callers: personal
 * details, enrolment status, pension scheme and contributions, opt-in and opt-out details, import
 * and export actions, and postponement figures. It has no logic of its own except the computed
 * FullName. Every other member is a plain settable value.
 */
using System;
using System.Collections.Generic;
using IDTO = SDK.API.Interfaces.IDTO;
using IPropertyValidator = SDK.API.Interfaces.IPropertyValidator;
using AutoEnrolmentStatus = SDK.API.Interfaces.Enumerations.AutoEnrolmentStatus;
using ChangeReason = SDK.API.Interfaces.Enumerations.ChangeReason;
using EmployeeDisableReason = SDK.API.Interfaces.Enumerations.EmployeeDisableReason;
using Frequency = SDK.DataProvision.Interfaces.Frequency;
using Gender = SDK.API.Interfaces.Enumerations.Gender;
using ImportType = SDK.API.Interfaces.Enumerations.ImportType;
using ExportType = SDK.API.Interfaces.Enumerations.ExportType;
using JobHolderStatus = SDK.API.Interfaces.Enumerations.JobHolderStatus;
using PensionContributionType = SDK.API.Interfaces.Enumerations.PensionContributionType;
using EmployeePaymentPeriod = SDK.API.Interfaces.Enumerations.EmployeePaymentPeriod;
using NICategory = SDK.API.Interfaces.Enumerations.NICategory;
using ExclusionReason = SDK.API.Interfaces.Enumerations.ExclusionReason;

namespace Autoenrolment.AppServices.Interfaces.DTOs
{
    public class EmployeeDTO : IDTO
    {
        /// <summary>
        /// Identity and parent identifiers and validators come from IDTO, as on the other DTOs
        /// here.
        /// </summary>
        public SDK.API.Interfaces.IClientIdentifier UID { get; set; }

        public SDK.API.Interfaces.IClientIdentifier Parent { get; set; }

        public ICollection<IPropertyValidator> Validators { get; set; }

        public string Surname { get; set; }

        public string Forename { get; set; }

        public string Title { get; set; }

        public string Initials { get; set; }

        public DateTime? DateOfBirth { get; set; }

        public Gender Gender { get; set; }

        public NICategory NICategory { get; set; }

        public string TaxCode { get; set; }

        public string NINumber { get; set; }

        /// <summary>
        /// Computed on each read and never stored, so setting Forename or Surname changes it at
        /// once; string.Format treats a null Forename as empty, giving a leading space before the
        /// surname.
        /// </summary>
        public string FullName => string.Format("{0} {1}", Forename, Surname);

        public string Group { get; set; }

        /// <summary>
        /// AEType has type JobHolderStatus, while AEStatus holds AutoEnrolmentStatus.
        /// </summary>
        public JobHolderStatus AEType { get; set; }

        public AutoEnrolmentStatus AEStatus { get; set; }

        public string WorksNumber { get; set; }

        public string PayrollId { get; set; }

        public int Reference { get; set; }

        public string DepartmentDescription { get; set; }

        public string CostCentreDescription { get; set; }

        /// <summary>
        /// The single scheme and the collection are separate properties, and nothing here keeps
        /// PensionScheme inside PensionSchemes.
        /// </summary>
        public PensionSchemeDTO PensionScheme { get; set; }

        public ICollection<PensionSchemeDTO> PensionSchemes { get; set; }

        /// <summary>
        /// Each contribution value pairs with the contribution type declared below it, and is read
        /// according to that type; null means no value was supplied.
        /// </summary>
        public double? PensionEmployeeContribution { get; set; }

        public double? PensionEmployerContribution { get; set; }

        public PensionContributionType PensionEmployeeContributionType { get; set; }

        public PensionContributionType PensionEmployerContributionType { get; set; }

        public double? PensionEmployeeAmount { get; set; }

        public double? PensionEmployerAmount { get; set; }

        public double? MaximumRefund { get; set; }

        public double? EmployerRefund { get; set; }

        public double? Refund { get; set; }

        public double? Deferred { get; set; }

        public double? PensionTotal { get; set; }

        /// <summary>
        /// ChangedThisPeriod uses the same ChangeReason type as PostponementReason.
        /// </summary>
        public ChangeReason ChangedThisPeriod { get; set; }

        public bool Alerts { get; set; }

        public bool OptOutEnding { get; set; }

        public EmployeeDisableReason EmployeeDisabled { get; set; }

        public bool NonUKWorker { get; set; }

        public bool HasOptedInInPrevious12Months { get; set; }

        public DateTime? OptInRequestReceived { get; set; }

        public string OptInAttachmentPath { get; set; }

        public bool CanOptIn { get; set; }

        public DateTime? OptOutRequestReceived { get; set; }

        public string OptOutAttachmentPath { get; set; }

        public bool OptOutRefundFromEmployer { get; set; }

        public bool OptOutRefundFromProvider { get; set; }

        public double? OptOutRefund { get; set; }

        public bool CanOptOut { get; set; }

        public bool CanLeave { get; set; }

        public DateTime? OptOutPeriodStartDate { get; set; }

        public DateTime? OptOutPeriodExpiryDate { get; set; }

        public ImportType ImportAction { get; set; }

        public ExportType ExportAction { get; set; }

        public string GroupName { get; set; }

        public string PaymentSource { get; set; }

        /// <summary>
        /// Unlike most dates here, PaymentDueDate and PeriodStartDate are not nullable, so an unset
        /// value reads as DateTime.MinValue.
        /// </summary>
        public DateTime PaymentDueDate { get; set; }

        public DateTime PeriodStartDate { get; set; }

        public EmployeePaymentPeriod PaymentPeriod { get; set; }

        public bool MapPayFrequencyToTaxPeriod { get; set; }

        public Frequency ExportFrequency { get; set; }

        public bool CanPostpone { get; set; }

        /// <summary>
        /// EnrolmentDate and PostponementEnd are nullable; null leaves the date unset.
        /// </summary>
        public DateTime? EnrolmentDate { get; set; }

        public DateTime? PostponementEnd { get; set; }

        public ChangeReason PostponementReason { get; set; }

        public string PostponementReasonDetail { get; set; }

        /// <summary>
        /// The three gross figures are plain doubles, so an unset value reads as 0.
        /// </summary>
        public double PostponementAverageGross { get; set; }

        public double PostponementLastPeriodGross { get; set; }

        public double PostponementThisPeriodGross { get; set; }

        /// <summary>
        /// EnrolmentExclusionReason uses the ExclusionReason enumeration.
        /// </summary>
        public ExclusionReason EnrolmentExclusionReason { get; set; }
    }
}
