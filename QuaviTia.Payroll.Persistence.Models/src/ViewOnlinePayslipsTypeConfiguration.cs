/*
 * Maps the ViewOnlinePayslips entity onto the database object view_onlinepayslips_current for
 * Entity Framework Core. EF Core calls Configure while it builds the model, once this
 * configuration is registered with the model builder. Configure sets the target name and composite
 * key, then gives each property its camelCase column name. It then passes the builder to
 * OnConfigurePartial, so another part of this partial class can add to or change these settings.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
namespace QuaviTia.Payroll.Persistence.Models
{
    internal partial class ViewOnlinePayslipsTypeConfiguration : IEntityTypeConfiguration<ViewOnlinePayslips>
    {
        /// <summary>
        /// Only names are set here: no HasColumnType, HasMaxLength or IsRequired call appears, so
        /// column types, lengths and nullability come from EF Core conventions on the entity's
        /// property types.
        /// </summary>
        public void Configure(EntityTypeBuilder<ViewOnlinePayslips> entity)
  {
    // ToTable makes EF Core read from this exact name, so renaming the database object means
    // changing this string.
    entity.ToTable("view_onlinepayslips_current");

    // Uuid, Paye and ProcessPeriod together identify a row for change tracking, and EF Core needs
    // all three to be non-null in every row it reads.
    entity.HasKey(e => new { e.Uuid, e.Paye, e.ProcessPeriod });

    // Each HasColumnName only renames, and its string must match the database column exactly. For
    // example, Uuid is read from uuid and ProcessPeriod is read from processPeriod.
    entity.Property(e => e.Uuid)
    .HasColumnName("uuid");

    entity.Property(e => e.Paye)
    .HasColumnName("paye");

    entity.Property(e => e.ProcessPeriod)
    .HasColumnName("processPeriod");

    entity.Property(e => e.EmailAddress)
    .HasColumnName("emailAddress");

    entity.Property(e => e.Reference)
    .HasColumnName("reference");

    entity.Property(e => e.Title)
    .HasColumnName("title");

    entity.Property(e => e.Forename)
    .HasColumnName("forename");

    entity.Property(e => e.Surname)
    .HasColumnName("surname");

    entity.Property(e => e.Line1)
    .HasColumnName("line1");

    entity.Property(e => e.Line2)
    .HasColumnName("line2");

    entity.Property(e => e.Line3)
    .HasColumnName("line3");

    entity.Property(e => e.Line4)
    .HasColumnName("line4");

    entity.Property(e => e.Line5)
    .HasColumnName("line5");

    entity.Property(e => e.Country)
    .HasColumnName("country");

    entity.Property(e => e.Postcode)
    .HasColumnName("postcode");

    entity.Property(e => e.Ni)
    .HasColumnName("ni");

    entity.Property(e => e.LeaverDate)
    .HasColumnName("leaverDate");

    entity.Property(e => e.ProcessDate)
    .HasColumnName("processDate");

    entity.Property(e => e.PayslipUUID)
    .HasColumnName("payslipUUID");

    // Casing is not uniform, so each string must be checked against the database rather than
    // derived from the property name. For example, Taxpaid maps to taxpaid, while TaxPaidTD maps
    // to taxPaidTD.
    entity.Property(e => e.Taxpaid)
    .HasColumnName("taxpaid");

    entity.Property(e => e.TotalAttachmentCosts)
    .HasColumnName("totalAttachmentCosts");

    entity.Property(e => e.NationalInsurance)
    .HasColumnName("nationalInsurance");

    entity.Property(e => e.Pension)
    .HasColumnName("pension");

    entity.Property(e => e.Avc)
    .HasColumnName("avc");

    entity.Property(e => e.Apc)
    .HasColumnName("apc");

    entity.Property(e => e.Studentloan)
    .HasColumnName("studentloan");

    entity.Property(e => e.Postgraduateloan)
    .HasColumnName("postgraduateloan");

    entity.Property(e => e.HolidayFundPaid)
    .HasColumnName("holidayFundPaid");

    entity.Property(e => e.HolidayPay)
    .HasColumnName("holidayPay");

    entity.Property(e => e.Ssp)
    .HasColumnName("ssp");

    entity.Property(e => e.Pp)
    .HasColumnName("pp");

    entity.Property(e => e.SalarySacrificeAmount)
    .HasColumnName("salarySacrificeAmount");

    entity.Property(e => e.TaxCode)
    .HasColumnName("taxCode");

    entity.Property(e => e.Department)
    .HasColumnName("department");

    entity.Property(e => e.PaymentMethod)
    .HasColumnName("paymentMethod");

    entity.Property(e => e.PaymentPeriod)
    .HasColumnName("paymentPeriod");

    entity.Property(e => e.TotalGross)
    .HasColumnName("totalGross");

    entity.Property(e => e.GrossForTax)
    .HasColumnName("grossForTax");

    entity.Property(e => e.EarningsForNI)
    .HasColumnName("earningsForNI");

    entity.Property(e => e.PensionsInc)
    .HasColumnName("pensionsInc");

    entity.Property(e => e.EmployerNI)
    .HasColumnName("employerNI");

    entity.Property(e => e.EmployerPensionInc)
    .HasColumnName("employerPensionInc");

    entity.Property(e => e.HolidayFundAccrued)
    .HasColumnName("holidayFundAccrued");

    entity.Property(e => e.HolidayFundCF)
    .HasColumnName("holidayFundCF");

    // Columns ending in TD keep that suffix in upper case, so EarningsForNITD maps to
    // earningsForNITD, while Nitd maps to all-lower nitd.
    entity.Property(e => e.TotalGrossTD)
    .HasColumnName("totalGrossTD");

    entity.Property(e => e.GrossForTaxTD)
    .HasColumnName("grossForTaxTD");

    entity.Property(e => e.TaxPaidTD)
    .HasColumnName("taxPaidTD");

    entity.Property(e => e.EarningsForNITD)
    .HasColumnName("earningsForNITD");

    entity.Property(e => e.Nitd)
    .HasColumnName("nitd");

    entity.Property(e => e.PensionIncTD)
    .HasColumnName("pensionIncTD");

    entity.Property(e => e.EmployerNITD)
    .HasColumnName("employerNITD");

    entity.Property(e => e.EmployerPensionTD)
    .HasColumnName("employerPensionTD");

    entity.Property(e => e.EmployeePensionAPCTD)
    .HasColumnName("employeePensionAPCTD");

    entity.Property(e => e.EmployerPensionAPCTD)
    .HasColumnName("employerPensionAPCTD");

    entity.Property(e => e.PayslipComment)
    .HasColumnName("payslipComment");

    entity.Property(e => e.RndNetPay)
    .HasColumnName("rndNetPay");

    entity.Property(e => e.HolidayTakenTD)
    .HasColumnName("holidayTakenTD");

    entity.Property(e => e.HolidayRemainingTD)
    .HasColumnName("holidayRemainingTD");

    // Payment, deduction, attachment and loan fields each have a reference, a description and a
    // total column. Payments and deductions also have hours and rate columns.
    entity.Property(e => e.PaymentRef)
    .HasColumnName("paymentRef");

    entity.Property(e => e.PaymentDescription)
    .HasColumnName("paymentDescription");

    entity.Property(e => e.PaymentHours)
    .HasColumnName("paymentHours");

    entity.Property(e => e.PaymentRate)
    .HasColumnName("paymentRate");

    entity.Property(e => e.PaymentTotal)
    .HasColumnName("paymentTotal");

    entity.Property(e => e.DeductionRef)
    .HasColumnName("deductionRef");

    entity.Property(e => e.DeductionDescription)
    .HasColumnName("deductionDescription");

    entity.Property(e => e.DeductionHours)
    .HasColumnName("deductionHours");

    entity.Property(e => e.DeductionRate)
    .HasColumnName("deductionRate");

    entity.Property(e => e.DeductionTotal)
    .HasColumnName("deductionTotal");

    entity.Property(e => e.AttachmentReference)
    .HasColumnName("attachmentReference");

    entity.Property(e => e.AttachmentDescription)
    .HasColumnName("attachmentDescription");

    entity.Property(e => e.AttachmentTotal)
    .HasColumnName("attachmentTotal");

    entity.Property(e => e.LoanReference)
    .HasColumnName("loanReference");

    entity.Property(e => e.LoanDescription)
    .HasColumnName("loanDescription");

    entity.Property(e => e.LoanTotal)
    .HasColumnName("loanTotal");

    entity.Property(e => e.LoanTotalTD)
    .HasColumnName("loanTotalTD");

    // The four instance columns are ordinary properties, not part of the key, so they play no part
    // in identifying a row.
    entity.Property(e => e.PaymentInstance)
    .HasColumnName("paymentInstance");

    entity.Property(e => e.DeductionInstance)
    .HasColumnName("deductionInstance");

    entity.Property(e => e.AttachInstance)
    .HasColumnName("attachInstance");

    entity.Property(e => e.LoanInstance)
    .HasColumnName("loanInstance");

  // This call comes last, so any setting the other part of the partial class makes on these
  // properties replaces the mappings above.
  OnConfigurePartial(entity);
        }

    /// <summary>
    /// This partial method returns nothing. If no other part implements it, the compiler removes
    /// the call above and the mapping stands as written.
    /// </summary>
    partial void OnConfigurePartial(EntityTypeBuilder<ViewOnlinePayslips> entity);
    }
}
