/*
 * Flat entity holding one payslip's data in a single record: employee identity, address and tax
 * details, period totals, figures suffixed TD, and payment, deduction, attachment and loan fields
 * side by side. It implements IEntity through a Guid Id, while PayslipUUID is a separate string
 * identifier. Only Id, Reference, ProcessPeriod, PaymentPeriod and PaymentMethod are value types
 * that cannot be null. Every other numeric and date field is nullable, so code that reads them
 * must tell null apart from zero.
 */
using QuaviTia.Common.Domain.Logic.Interfaces.Persistence;
using QuaviTia.Payroll.Common;

namespace QuaviTia.Payroll.ExportDocuments.Domain.Model
{
    public class PayslipsFullDetails : IEntity
    {
        /// <summary>
        /// Entity key required by IEntity, distinct from the string PayslipUUID below.
        /// </summary>
        public System.Guid Id { get; set; }
        /// <summary>
        /// Null here and in the other nullable amounts means no value, and arithmetic on double?
        /// carries it through: 5 + null gives null, not 5.
        /// </summary>
        public double? HolidayTakenTD { get; set; }
        public double? RndNetPay { get; set; }
        public string PayslipComment { get; set; }
        public double? EmployerPensionAPCTD { get; set; }
        public double? EmployeePensionAPCTD { get; set; }
        public double? EmployerPensionTD { get; set; }
        public double? EmployerNITD { get; set; }
        public double? HolidayRemainingTD { get; set; }
        public double? PensionIncTD { get; set; }
        public double? EarningsForNITD { get; set; }
        public double? TaxPaidTD { get; set; }
        public double? GrossForTaxTD { get; set; }
        public double? TotalGrossTD { get; set; }
        public double? HolidayFundCF { get; set; }
        public double? HolidayFundAccrued { get; set; }
        public double? EmployerPensionInc { get; set; }
        public double? Nitd { get; set; }
        public double? EmployerNI { get; set; }
        /// <summary>
        /// Payment, deduction, attachment and loan each have their own reference, instance,
        /// description and amount fields here. The instance types differ: short for payment,
        /// deduction and attachment, int for loan.
        /// </summary>
        public int? PaymentRef { get; set; }
        public double? PaymentHours { get; set; }
        public short? DeductionInstance { get; set; }
        public short? PaymentInstance { get; set; }
        public double? LoanTotalTD { get; set; }
        public double? LoanTotal { get; set; }
        public string LoanDescription { get; set; }
        public int? LoanReference { get; set; }
        public double? AttachmentTotal { get; set; }
        public string PaymentDescription { get; set; }
        public string AttachmentDescription { get; set; }
        public double? DeductionTotal { get; set; }
        public double? DeductionRate { get; set; }
        public double? DeductionHours { get; set; }
        public string DeductionDescription { get; set; }
        public int? DeductionRef { get; set; }
        public double? PaymentTotal { get; set; }
        public double? PaymentRate { get; set; }
        public int? AttachmentReference { get; set; }
        public double? PensionsInc { get; set; }
        public double? EarningsForNI { get; set; }
        public double? GrossForTax { get; set; }
        /// <summary>
        /// Null when no leaver date is held for the employee.
        /// </summary>
        public System.DateTime? LeaverDate { get; set; }
        public string Ni { get; set; }
        public string Postcode { get; set; }
        public string Country { get; set; }
        /// <summary>
        /// Address lines are declared here in reverse order, Line5 down to Line1, and any of them
        /// may be null.
        /// </summary>
        public string Line5 { get; set; }
        public string Line4 { get; set; }
        public string Line3 { get; set; }
        public string Line2 { get; set; }
        public string Line1 { get; set; }
        public string Surname { get; set; }
        public string Forename { get; set; }
        public string Title { get; set; }
        /// <summary>
        /// Non-nullable employee reference, which reads as 0 if never assigned.
        /// </summary>
        public int Reference { get; set; }
        public string EmailAddress { get; set; }
        public System.DateTime? ProcessDate { get; set; }
        public short? AttachInstance { get; set; }
        public string PayslipUUID { get; set; }
        public double? TotalAttachmentCosts { get; set; }
        public double? TotalGross { get; set; }
        /// <summary>
        /// Non-nullable, unlike ProcessDate, so a value never assigned reads as 0.
        /// </summary>
        public short ProcessPeriod { get; set; }
        /// <summary>
        /// Enums from the shared payroll library; left unassigned, they hold their 0 value.
        /// </summary>
        public EmployeePaymentPeriod PaymentPeriod { get; set; }
        public EmployeePaymentMethod PaymentMethod { get; set; }
        public string Department { get; set; }
        public string TaxCode { get; set; }
        public double? SalarySacrificeAmount { get; set; }
        /// <summary>
        /// Kept apart from TaxPaidTD above, and both can be set on one record.
        /// </summary>
        public double? Taxpaid { get; set; }
        public double? Ssp { get; set; }
        public double? Pp { get; set; }
        public double? HolidayFundPaid { get; set; }
        public double? Postgraduateloan { get; set; }
        public double? Studentloan { get; set; }
        public double? Apc { get; set; }
        public double? Avc { get; set; }
        public double? Pension { get; set; }
        public double? NationalInsurance { get; set; }
        public double? HolidayPay { get; set; }
        public int? LoanInstance { get; set; }

    }
}
