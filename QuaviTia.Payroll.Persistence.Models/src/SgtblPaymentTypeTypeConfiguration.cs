/*
 * Maps the payment type entity onto the sgtbl_PaymentType table for Entity Framework Core, setting
 * its key, column names, store types, string lengths and database-side defaults. Configure only
 * records model metadata on the builder it is given. It runs when this configuration is applied to
 * the model, and it reads or writes no data itself. Each property is set up in its own independent
 * chain, so the order of the chains carries no meaning.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace QuaviTia.Payroll.Persistence.Models
{
    internal class SgtblPaymentTypeTypeConfiguration : IEntityTypeConfiguration<SgtblPaymentType>
    {
        public void Configure(EntityTypeBuilder<SgtblPaymentType> entity)
        {
            entity.ToTable("sgtbl_PaymentType");

            // The key uses the fixed constraint name PrimaryKey rather than the name EF would
            // generate from the table.
            entity.HasKey(e => e.PaymentReference)
                .HasName("PrimaryKey");

            // HasDefaultValueSql makes EF treat the column as generated on insert. If a new entity
            // still holds the CLR default for this property, EF leaves the column out of the
            // INSERT and the database supplies 0.
            entity.Property(e => e.PaymentReference).HasDefaultValueSql("0");

            // HasColumnName keeps the column's own spelling, APCFlag, where the property is named
            // Apcflag; without it EF would name the column after the property. IsRequired makes
            // the column NOT NULL.
            entity.Property(e => e.Apcflag)
                .IsRequired()
                .HasColumnName("APCFlag")
                .HasColumnType("bit")
                .HasDefaultValueSql("1");

            entity.Property(e => e.AutoAdv)
                .IsRequired()
                .HasColumnType("bit")
                .HasDefaultValueSql("No");

            entity.Property(e => e.AutoEnrolmentFlag)
                .IsRequired()
                .HasColumnType("bit")
                .HasDefaultValueSql("Yes");

            entity.Property(e => e.BasePaymentRef).HasDefaultValueSql("0");

            // Each pay frequency has its own batch order column, and each defaults to 0 in the
            // database when an insert omits it.
            entity.Property(e => e.BatchOrderAnnually).HasDefaultValueSql("0");

            entity.Property(e => e.BatchOrderFourWeekly).HasDefaultValueSql("0");

            entity.Property(e => e.BatchOrderMonthly).HasDefaultValueSql("0");

            entity.Property(e => e.BatchOrderTwoWeekly).HasDefaultValueSql("0");

            entity.Property(e => e.BatchOrderWeekly).HasDefaultValueSql("0");

            entity.Property(e => e.Bikflag)
                .IsRequired()
                .HasColumnName("BIKFlag")
                .HasColumnType("bit")
                .HasDefaultValueSql("No");

            entity.Property(e => e.ClearYe)
                .IsRequired()
                .HasColumnName("ClearYE")
                .HasColumnType("bit")
                .HasDefaultValueSql("Yes");

            entity.Property(e => e.CustomReportOrder).HasDefaultValueSql("0");

            entity.Property(e => e.Drflag)
                .IsRequired()
                .HasColumnName("DRFlag")
                .HasColumnType("bit")
                .HasDefaultValueSql("No");

            entity.Property(e => e.Erpays)
                .HasColumnName("ERPays")
                .HasDefaultValueSql("0");

            entity.Property(e => e.HolidayAccrual)
                .IsRequired()
                .HasColumnType("bit")
                .HasDefaultValueSql("No");

            entity.Property(e => e.HrsNo).HasDefaultValueSql("0");

            entity.Property(e => e.Inc12Week)
                .IsRequired()
                .HasColumnType("bit")
                .HasDefaultValueSql("Yes");

            entity.Property(e => e.IncForTimesheets)
                .IsRequired()
                .HasColumnType("bit")
                .HasDefaultValueSql("0");

            entity.Property(e => e.IncForVariance)
                .IsRequired()
                .HasColumnType("bit")
                .HasDefaultValueSql("0");

            // These bit columns have neither IsRequired nor a default, so whether they accept null
            // follows the property's CLR type.
            entity.Property(e => e.InclHoursMinWage).HasColumnType("bit");

            entity.Property(e => e.InclRateMinWage).HasColumnType("bit");

            entity.Property(e => e.InclInSalarySac)
                .IsRequired()
                .HasColumnType("bit")
                .HasDefaultValueSql("0");

            entity.Property(e => e.InclPensionableHrs)
                .IsRequired()
                .HasColumnType("bit")
                .HasDefaultValueSql("1");

            entity.Property(e => e.MinWagePremium).HasColumnType("bit");

            entity.Property(e => e.RateAmt).HasDefaultValueSql("0");

            // The default is the SQL text "Variable" in double quotes, passed through verbatim.
            // Its 8 letters exactly fill HasMaxLength(8), so any longer status would not fit the
            // column.
            entity.Property(e => e.Status)
                .IsRequired()
                .HasMaxLength(8)
                .HasDefaultValueSql("\"Variable\"");

            entity.Property(e => e.SubType).HasDefaultValueSql("0");

            entity.Property(e => e.TerminationPayment)
                .IsRequired()
                .HasColumnType("bit")
                .HasDefaultValueSql("No");

            entity.Property(e => e.TrivialReason).HasDefaultValueSql("0");

            entity.Property(e => e.UncrystallisedFundsFlag)
                .IsRequired()
                .HasColumnType("bit")
                .HasDefaultValueSql("No");

            entity.Property(e => e.VarianceAmount).HasDefaultValueSql("0");

            entity.Property(e => e.VarianceType).HasDefaultValueSql("0");

            // These maximum lengths of 50, 50 and 30 set the column sizes that EF uses for the
            // schema and for string parameters.
            entity.Property(e => e.VarianceTypeText).HasMaxLength(50);

            entity.Property(e => e.MultiplierDesc).HasMaxLength(50);

            entity.Property(e => e.Description).HasMaxLength(30);

            entity.Property(e => e.TaxFlag).HasColumnType("bit");

            // From here on, the flags set only the store type and, where the acronym casing
            // differs, the column name; none is marked required or given a default.
            entity.Property(e => e.Nicflag)
                .HasColumnName("NICFlag")
                .HasColumnType("bit");

            entity.Property(e => e.PensnFlag).HasColumnType("bit");

            entity.Property(e => e.Ccaeoflag)
                .HasColumnName("CCAEOFlag")
                .HasColumnType("bit");

            entity.Property(e => e.Ctaeoflag)
                .HasColumnName("CTAEOFlag")
                .HasColumnType("bit");

            entity.Property(e => e.OtherAttachFlag).HasColumnType("bit");

            entity.Property(e => e.Avcflag)
                .HasColumnName("AVCFlag")
                .HasColumnType("bit");
        }
    }
}
