/*
 * Maps SgtblYearEndFigures onto the sgtbl_YearEndFigures table. Configure declares no key or
 * index, so the key comes from EF Core conventions or attributes on the entity. The rest sets
 * per-column facts: explicit names where the stored name's casing differs from the property, SQL
 * defaults of 0 for most non-flag columns, and required bit columns defaulting to the literal No.
 * Two twelve-slot series numbered by month are mapped the same way.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace QuaviTia.Payroll.Persistence.Models
{
    internal class SgtblYearEndFiguresTypeConfiguration : IEntityTypeConfiguration<SgtblYearEndFigures>
    {
        public void Configure(EntityTypeBuilder<SgtblYearEndFigures> entity)
        {
            entity.ToTable("sgtbl_YearEndFigures");

            // Only the column name is set for Id, and the column is named ID in upper case.
            // Without HasKey, EF Core's convention treats a property named Id as the primary key
            // unless the entity class says otherwise.
            entity.Property(e => e.Id)
                .HasColumnName("ID");

            // HasColumnName is needed wherever an acronym in the stored name is upper case but the
            // property uses Pascal casing, as in CISDeductions against Cisdeductions. Without it,
            // EF Core would map the property to a column spelled like the property.
            entity.Property(e => e.Cisdeductions)
                .HasColumnName("CISDeductions")
                .HasDefaultValueSql("0");

            entity.Property(e => e.FundsReceived).HasDefaultValueSql("0");

            // Each flag in this pattern is NOT NULL, stored as bit and given the SQL default text
            // No. That text goes into the migration's column default as written, so it has to be
            // an expression the target database accepts for a bit column.
            entity.Property(e => e.IntSubsCompleted)
                .IsRequired()
                .HasColumnType("bit")
                .HasDefaultValueSql("No");

            entity.Property(e => e.Irpayments)
                .HasColumnName("IRPayments")
                .HasDefaultValueSql("0");

            entity.Property(e => e.Nicholiday)
                .HasColumnName("NICHoliday")
                .HasDefaultValueSql("0");

            // The four report flags, the archive flag and the three section flags below share the
            // same required bit configuration with a No default, so adding another flag of this
            // kind means copying the full chain, not only the default.
            entity.Property(e => e.ReportOnePrinted)
                .IsRequired()
                .HasColumnType("bit")
                .HasDefaultValueSql("No");

            entity.Property(e => e.ReportTwoPrinted)
                .IsRequired()
                .HasColumnType("bit")
                .HasDefaultValueSql("No");

            entity.Property(e => e.ReportThreePrinted)
                .IsRequired()
                .HasColumnType("bit")
                .HasDefaultValueSql("No");

            entity.Property(e => e.ReportFourPrinted)
                .IsRequired()
                .HasColumnType("bit")
                .HasDefaultValueSql("No");

            entity.Property(e => e.ReportsArchived)
                .IsRequired()
                .HasColumnType("bit")
                .HasDefaultValueSql("No");

            entity.Property(e => e.SectionOneCompleted)
                .IsRequired()
                .HasColumnType("bit")
                .HasDefaultValueSql("No");

            entity.Property(e => e.SectionTwoCompleted)
                .IsRequired()
                .HasColumnType("bit")
                .HasDefaultValueSql("No");

            entity.Property(e => e.SectionThreeCompleted)
                .IsRequired()
                .HasColumnType("bit")
                .HasDefaultValueSql("No");

            entity.Property(e => e.SspRecUsingManual)
                .IsRequired()
                .HasColumnType("bit")
                .HasDefaultValueSql("No");

            entity.Property(e => e.Sspfunds)
                .HasColumnName("SSPFunds")
                .HasDefaultValueSql("0");

            entity.Property(e => e.Ssprecovered)
                .HasColumnName("SSPRecovered")
                .HasDefaultValueSql("0");

            entity.Property(e => e.TaxCreditFunding).HasDefaultValueSql("0");

            entity.Property(e => e.TaxDeducted).HasDefaultValueSql("0");

            entity.Property(e => e.TaxFreeIncentives).HasDefaultValueSql("0");

            // The tmpSSPRecMonth columns form a series numbered 1 to 12. Each maps a differently
            // cased property, such as TmpSsprecMonth1, to its column and defaults to 0. A missing
            // mapping for any number would leave that property bound to a column named after the
            // property.
            entity.Property(e => e.TmpSsprecMonth1)
                .HasColumnName("tmpSSPRecMonth1")
                .HasDefaultValueSql("0");

            entity.Property(e => e.TmpSsprecMonth2)
                .HasColumnName("tmpSSPRecMonth2")
                .HasDefaultValueSql("0");

            entity.Property(e => e.TmpSsprecMonth3)
                .HasColumnName("tmpSSPRecMonth3")
                .HasDefaultValueSql("0");

            entity.Property(e => e.TmpSsprecMonth4)
                .HasColumnName("tmpSSPRecMonth4")
                .HasDefaultValueSql("0");

            entity.Property(e => e.TmpSsprecMonth5)
                .HasColumnName("tmpSSPRecMonth5")
                .HasDefaultValueSql("0");

            entity.Property(e => e.TmpSsprecMonth6)
                .HasColumnName("tmpSSPRecMonth6")
                .HasDefaultValueSql("0");

            entity.Property(e => e.TmpSsprecMonth7)
                .HasColumnName("tmpSSPRecMonth7")
                .HasDefaultValueSql("0");

            entity.Property(e => e.TmpSsprecMonth8)
                .HasColumnName("tmpSSPRecMonth8")
                .HasDefaultValueSql("0");

            entity.Property(e => e.TmpSsprecMonth9)
                .HasColumnName("tmpSSPRecMonth9")
                .HasDefaultValueSql("0");

            entity.Property(e => e.TmpSsprecMonth10)
                .HasColumnName("tmpSSPRecMonth10")
                .HasDefaultValueSql("0");

            entity.Property(e => e.TmpSsprecMonth11)
                .HasColumnName("tmpSSPRecMonth11")
                .HasDefaultValueSql("0");

            entity.Property(e => e.TmpSsprecMonth12)
                .HasColumnName("tmpSSPRecMonth12")
                .HasDefaultValueSql("0");

            // The tmpTaxNICMonth series repeats the same 1 to 12 layout and 0 default. The
            // property casing here is TmpTaxNicmonth, with a lower-case m, while the column keeps
            // Month.
            entity.Property(e => e.TmpTaxNicmonth1)
                .HasColumnName("tmpTaxNICMonth1")
                .HasDefaultValueSql("0");

            entity.Property(e => e.TmpTaxNicmonth2)
                .HasColumnName("tmpTaxNICMonth2")
                .HasDefaultValueSql("0");

            entity.Property(e => e.TmpTaxNicmonth3)
                .HasColumnName("tmpTaxNICMonth3")
                .HasDefaultValueSql("0");

            entity.Property(e => e.TmpTaxNicmonth4)
                .HasColumnName("tmpTaxNICMonth4")
                .HasDefaultValueSql("0");

            entity.Property(e => e.TmpTaxNicmonth5)
                .HasColumnName("tmpTaxNICMonth5")
                .HasDefaultValueSql("0");

            entity.Property(e => e.TmpTaxNicmonth6)
                .HasColumnName("tmpTaxNICMonth6")
                .HasDefaultValueSql("0");

            entity.Property(e => e.TmpTaxNicmonth7)
                .HasColumnName("tmpTaxNICMonth7")
                .HasDefaultValueSql("0");

            entity.Property(e => e.TmpTaxNicmonth8)
                .HasColumnName("tmpTaxNICMonth8")
                .HasDefaultValueSql("0");

            entity.Property(e => e.TmpTaxNicmonth9)
                .HasColumnName("tmpTaxNICMonth9")
                .HasDefaultValueSql("0");

            entity.Property(e => e.TmpTaxNicmonth10)
                .HasColumnName("tmpTaxNICMonth10")
                .HasDefaultValueSql("0");

            entity.Property(e => e.TmpTaxNicmonth11)
                .HasColumnName("tmpTaxNICMonth11")
                .HasDefaultValueSql("0");

            entity.Property(e => e.TmpTaxNicmonth12)
                .HasColumnName("tmpTaxNICMonth12")
                .HasDefaultValueSql("0");

            // Unlike the other required flags, this one also needs an explicit column name,
            // because the stored name keeps IR in capitals.
            entity.Property(e => e.UseManualIrpayments)
                .HasColumnName("UseManualIRPayments")
                .IsRequired()
                .HasColumnType("bit")
                .HasDefaultValueSql("No");


        }
    }
}
