/*
 * Maps the deduction type entity onto sgtbl_DeductionType for Entity Framework Core, keyed by
 * DednReference alone. Most of the work is per column: flags become bit columns, several are made
 * required with database default expressions, counters and batch orders default to 0, and a few
 * properties get explicit column names. No relationships are configured here. The only index
 * besides the key is on SalarySacrifice.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace QuaviTia.Payroll.Persistence.Models
{
    internal class SgtblDeductionTypeTypeConfiguration : IEntityTypeConfiguration<SgtblDeductionType>
    {
        public void Configure(EntityTypeBuilder<SgtblDeductionType> entity)
        {
            entity.ToTable("sgtbl_DeductionType");

            // The single-column key also carries a default of 0, so an insert that leaves
            // DednReference at its CLR default relies on the database to supply the value.
            entity.HasKey(e => e.DednReference)
                    .HasName("PrimaryKey");

            entity.HasIndex(e => e.SalarySacrifice)
                    .HasName("SalarySacrifice");

            entity.Property(e => e.DednReference).HasDefaultValueSql("0");
            // APCFlag and InclPensionableHrs default to 1, while the other required flags default
            // to 0 or to the texts No or Yes; each default text is sent to the database unchanged
            // as the SQL expression.
            entity.Property(e => e.Apcflag)
                    .IsRequired()
                    .HasColumnName("APCFlag")
                    .HasColumnType("bit")
                    .HasDefaultValueSql("1");
            // Flags configured without IsRequired, such as AVCFlag, keep the nullability that
            // their entity property type gives them.
            entity.Property(e => e.Avcflag)
                    .HasColumnName("AVCFlag")
                    .HasColumnType("bit");
            entity.Property(e => e.AutoAdv)
                    .IsRequired()
                    .HasColumnType("bit")
                    .HasDefaultValueSql("No");
            entity.Property(e => e.AutoEnrolmentFlag)
                    .IsRequired()
                    .HasColumnType("bit")
                    .HasDefaultValueSql("No");
            // There is one batch order column per pay frequency, and each defaults to 0.
            entity.Property(e => e.BatchOrderAnnually).HasDefaultValueSql("0");
            entity.Property(e => e.BatchOrderFourWeekly).HasDefaultValueSql("0");
            entity.Property(e => e.BatchOrderMonthly).HasDefaultValueSql("0");
            entity.Property(e => e.BatchOrderTwoWeekly).HasDefaultValueSql("0");
            entity.Property(e => e.BatchOrderWeekly).HasDefaultValueSql("0");
            entity.Property(e => e.Ccaeoflag)
                    .HasColumnName("CCAEOFlag")
                    .HasColumnType("bit");
            entity.Property(e => e.Ctaeoflag)
                    .HasColumnName("CTAEOFlag")
                    .HasColumnType("bit");
            entity.Property(e => e.ChildCareVoucher)
                    .IsRequired()
                    .HasColumnType("bit")
                    .HasDefaultValueSql("0");
            // ClearYE is given an explicit column name because the property spells it ClearYe.
            entity.Property(e => e.ClearYe)
                    .IsRequired()
                    .HasColumnName("ClearYE")
                    .HasColumnType("bit")
                    .HasDefaultValueSql("Yes");
            entity.Property(e => e.CustomReportOrder).HasDefaultValueSql("0");
            entity.Property(e => e.Description).HasMaxLength(60);
            // ERPays is given an explicit column name because the property spells it Erpays.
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
                    .HasDefaultValueSql("No");
            entity.Property(e => e.IncForVariance)
                    .IsRequired()
                    .HasColumnType("bit")
                    .HasDefaultValueSql("0");
            entity.Property(e => e.InclRateMinWage).HasColumnType("bit");
            entity.Property(e => e.InclHoursMinWage).HasColumnType("bit");
            entity.Property(e => e.IncForTimesheets).HasColumnType("bit");
            entity.Property(e => e.InclPensionableHrs)
                    .IsRequired()
                    .HasColumnType("bit")
                    .HasDefaultValueSql("1");
            entity.Property(e => e.Nicflag)
                    .HasColumnName("NICFlag")
                    .HasColumnType("bit");
            entity.Property(e => e.OtherAttachFlag).HasColumnType("bit");
            entity.Property(e => e.PensnFlag).HasColumnType("bit");
            entity.Property(e => e.RateAmt).HasDefaultValueSql("0");
            entity.Property(e => e.SalarySacrifice)
                    .IsRequired()
                    .HasColumnType("bit")
                    .HasDefaultValueSql("0");
            // Status is capped at 8 characters, and the quoted default Variable is exactly 8
            // characters long, so it just fits.
            entity.Property(e => e.Status)
                    .IsRequired()
                    .HasMaxLength(8)
                    .HasDefaultValueSql("\"Variable\"");
            entity.Property(e => e.TaxFlag).HasColumnType("bit");
            entity.Property(e => e.VarianceAmount).HasDefaultValueSql("0");
            // VarianceType holds up to 50 characters and defaults to 0 in the database.
            entity.Property(e => e.VarianceType)
                    .HasMaxLength(50)
                    .HasDefaultValueSql("0");
        }
    }
}
