/*
 * Maps the ViewOnlinePayslipsHistorical entity for EF Core onto view_onlinepayslips_historical and
 * keys it by five columns. Each property mapped here is bound to a camel-case column name, which
 * mostly differs from the Pascal-case property name only in its first letter. EF Core runs
 * Configure once, while it builds and caches its model, so these mappings shape every query
 * against this entity rather than being applied on each call.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace QuaviTia.Payroll.Persistence.Models
{
    /// <summary>
    /// The class is internal, so it can only be referred to for registration from inside this
    /// assembly.
    /// </summary>
    internal class ViewOnlinePayslipsHistoricalTypeConfiguration : IEntityTypeConfiguration<ViewOnlinePayslipsHistorical>
    {
        /// <summary>
        /// The key spans EmployeeUUID, Reference, ProcessDate, PayslipUUID and ProcessPeriod, so
        /// each combination of those five values must identify exactly one row. Columns outside the
        /// key, such as the instance and reference columns further down, take no part in identity.
        /// </summary>
        public void Configure(EntityTypeBuilder<ViewOnlinePayslipsHistorical> entity)
        {
            // Table & Column Mappings
            entity.ToTable("view_onlinepayslips_historical");

            // Primary Key
            entity.HasKey(e => new {e.EmployeeUUID, e.Reference, e.ProcessDate, e.PayslipUUID, e.ProcessPeriod});

            // Properties
            entity.Property(e => e.EmployeeUUID).HasColumnName("employeeUUID");
            // The order of these mappings has no effect, and the key members, such as
            // ProcessPeriod and ProcessDate below, are bound to their column names here like any
            // other property.
            entity.Property(e => e.Paye).HasColumnName("paye");
            entity.Property(e => e.ProcessPeriod).HasColumnName("processPeriod");
            entity.Property(e => e.ProcessDate).HasColumnName("processDate");
            entity.Property(e => e.EmailAddress).HasColumnName("emailAddress");
            // This column is lower-case, whereas the pension data configuration binds its
            // Reference to a capitalised column of the same name.
            entity.Property(e => e.Reference).HasColumnName("reference");
            entity.Property(e => e.Title).HasColumnName("title");
            entity.Property(e => e.Forename).HasColumnName("forename");
            entity.Property(e => e.Surname).HasColumnName("surname");
            entity.Property(e => e.Line1).HasColumnName("line1");
            entity.Property(e => e.Line2).HasColumnName("line2");
            entity.Property(e => e.Line3).HasColumnName("line3");
            entity.Property(e => e.Line4).HasColumnName("line4");
            entity.Property(e => e.Line5).HasColumnName("line5");
            entity.Property(e => e.Country).HasColumnName("country");
            entity.Property(e => e.Postcode).HasColumnName("postcode");
            entity.Property(e => e.Ni).HasColumnName("ni");
            // Each HasColumnName only renames the column; type, nullability and precision still
            // come from the property types by convention.
            entity.Property(e => e.LeaverDate).HasColumnName("leaverDate");
            // PayslipUUID is the fourth key member, after EmployeeUUID, Reference and ProcessDate.
            entity.Property(e => e.PayslipUUID).HasColumnName("payslipUUID");
            entity.Property(e => e.TotalAttachmentCosts).HasColumnName("totalAttachmentCosts");
            entity.Property(e => e.NationalInsurance).HasColumnName("nationalInsurance");
            entity.Property(e => e.Pension).HasColumnName("pension");
            entity.Property(e => e.Avc).HasColumnName("avc");
            entity.Property(e => e.Apc).HasColumnName("apc");
            entity.Property(e => e.Studentloan).HasColumnName("studentloan");
            entity.Property(e => e.Postgraduateloan).HasColumnName("postgraduateloan");
            entity.Property(e => e.HolidayFundPaid).HasColumnName("holidayFundPaid");
            entity.Property(e => e.HolidayPay).HasColumnName("holidayPay");
            entity.Property(e => e.Ssp).HasColumnName("ssp");
            entity.Property(e => e.Pp).HasColumnName("pp");
            entity.Property(e => e.SalarySacrificeAmount).HasColumnName("salarySacrificeAmount");
            entity.Property(e => e.TaxCode).HasColumnName("taxCode");
            entity.Property(e => e.Department).HasColumnName("department");
            entity.Property(e => e.PaymentMethod).HasColumnName("paymentMethod");
            entity.Property(e => e.PaymentPeriod).HasColumnName("paymentPeriod");
            entity.Property(e => e.TotalGross).HasColumnName("totalGross");
            entity.Property(e => e.GrossForTax).HasColumnName("grossForTax");
            entity.Property(e => e.EarningsForNI).HasColumnName("earningsForNI");
            entity.Property(e => e.PensionsInc).HasColumnName("pensionsInc");
            entity.Property(e => e.EmployerNI).HasColumnName("employerNI");
            entity.Property(e => e.EmployerPensionInc).HasColumnName("employerPensionInc");
            entity.Property(e => e.HolidayFundAccrued).HasColumnName("holidayFundAccrued");
            entity.Property(e => e.HolidayFundCF).HasColumnName("holidayFundCF");
            // These TD columns keep their property names apart from case, unlike the pension data
            // configuration, which puts the words in a different order.
            entity.Property(e => e.TotalGrossTD).HasColumnName("totalGrossTD");
            entity.Property(e => e.GrossForTaxTD).HasColumnName("grossForTaxTD");
            entity.Property(e => e.TaxPaidTD).HasColumnName("taxPaidTD");
            entity.Property(e => e.EarningsForNITD).HasColumnName("earningsForNITD");
            entity.Property(e => e.Nitd).HasColumnName("nitd");
            entity.Property(e => e.EmployerNITD).HasColumnName("employerNITD");
            entity.Property(e => e.PayslipComment).HasColumnName("payslipComment");
            entity.Property(e => e.RndNetPay).HasColumnName("rndNetPay");
            entity.Property(e => e.HolidayTakenTD).HasColumnName("holidayTakenTD");
            entity.Property(e => e.HolidayRemainingTD).HasColumnName("holidayRemainingTD");
            // Payment, deduction, attachment and loan each map a description and a total, payments
            // and deductions also map hours and rate, and each group has an instance column below;
            // none of these columns is in the key.
            entity.Property(e => e.PaymentDescription).HasColumnName("paymentDescription");
            entity.Property(e => e.PaymentHours).HasColumnName("paymentHours");
            entity.Property(e => e.PaymentRate).HasColumnName("paymentRate");
            entity.Property(e => e.PaymentTotal).HasColumnName("paymentTotal");
            entity.Property(e => e.DeductionDescription).HasColumnName("deductionDescription");
            entity.Property(e => e.DeductionHours).HasColumnName("deductionHours");
            entity.Property(e => e.DeductionRate).HasColumnName("deductionRate");
            entity.Property(e => e.DeductionTotal).HasColumnName("deductionTotal");
            entity.Property(e => e.AttachmentDescription).HasColumnName("attachmentDescription");
            entity.Property(e => e.AttachmentTotal).HasColumnName("attachmentTotal");
            entity.Property(e => e.LoanReference).HasColumnName("loanReference");
            entity.Property(e => e.LoanDescription).HasColumnName("loanDescription");
            entity.Property(e => e.LoanTotal).HasColumnName("loanTotal");
            // Attach is shortened in both the property and column names here, while the matching
            // description and total use Attachment.
            entity.Property(e => e.PaymentInstance).HasColumnName("paymentInstance");
            entity.Property(e => e.DeductionInstance).HasColumnName("deductionInstance");
            entity.Property(e => e.AttachInstance).HasColumnName("attachInstance");
            entity.Property(e => e.LoanInstance).HasColumnName("loanInstance");
            entity.Property(e => e.TaxPaid).HasColumnName("taxPaid");
            // The payment, deduction and attachment references end the list, while the loan
            // reference is mapped with the other loan columns above.
            entity.Property(e => e.PaymentReference).HasColumnName("paymentReference");
            entity.Property(e => e.DeductionReference).HasColumnName("deductionReference");
            entity.Property(e => e.AttachReference).HasColumnName("attachReference");
        }
    }
}
