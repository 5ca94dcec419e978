/*
 * Maps the employee pension membership entity onto the sgtbl_EmployeePensions table for Entity
 * Framework Core. It fixes the table, key, index and constraint names, the column names, types and
 * lengths, and the database defaults. Once registered with the model builder, Configure receives
 * the entity's builder, and each call adds to the same model, so the steps need no particular
 * order. Each row links one employee and one pension scheme through two foreign keys. Its
 * composite key is the parent key that the year-to-date totals entity points at.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using QuaviTia.Payroll.Persistence.Models;

namespace QuaviTia.Payroll.Persistence.Models
{
    class SgtblEmployeePensionsTypeConfiguration : IEntityTypeConfiguration<SgtblEmployeePensions>
    {
        public void Configure(EntityTypeBuilder<SgtblEmployeePensions> entity)
        {
            entity.ToTable("sgtbl_EmployeePensions");

            // The key spans employee, scheme and join date, so one employee can hold several rows
            // for the same scheme as long as each has a different JoinedScheme. Changing these
            // columns breaks the foreign key in sgtbl_EmployeePensionsYTDs, which repeats all
            // three in this order.
            entity.HasKey(e => new { e.EmployeeRef, e.SchemeRef, e.JoinedScheme })
                .HasName("PrimaryKey");

            // These single-column indexes support queries that filter by employee, by join date or
            // by scheme alone.
            entity.HasIndex(e => e.EmployeeRef)
                .HasName("sgtbl_EmployeeDetailssgtbl_EmployeePensions");

            entity.HasIndex(e => e.JoinedScheme)
                .HasName("JoinedScheme");

            entity.HasIndex(e => e.SchemeRef)
                .HasName("SchemeRef");

            // HasDefaultValueSql only sets the database default. When a property still holds its
            // CLR default on insert, EF Core leaves the column out and the database supplies the
            // value.
            entity.Property(e => e.EmployeeRef).HasDefaultValueSql("0");

            entity.Property(e => e.SchemeRef).HasDefaultValueSql("0");

            // The property names lower-case most of the acronym, so HasColumnName keeps the
            // column's own spelling. For example, Avcamount is stored in AVCAmount, and the same
            // pattern holds for each AVC and APC amount below.
            entity.Property(e => e.Avcamount)
                .HasColumnName("AVCAmount")
                .HasDefaultValueSql("0");

            entity.Property(e => e.AvcamountAdvanced)
                .HasColumnName("AVCAmountAdvanced")
                .HasDefaultValueSql("0");

            // IsRequired with the bit type makes these flags non-nullable SQL Server bit columns.
            // With a store default, EF Core cannot tell an explicit false from an unset value, so
            // on insert a false flag is left to the database default.
            entity.Property(e => e.ContractuallyEnrolled)
                .IsRequired()
                .HasColumnType("bit")
                .HasDefaultValueSql("0");

            entity.Property(e => e.DeductDeferredAmounts)
                .IsRequired()
                .HasColumnType("bit")
                .HasDefaultValueSql("0");

            entity.Property(e => e.DeferredEmployeeAmount).HasDefaultValueSql("0");

            entity.Property(e => e.DeferredEmployerAmount).HasDefaultValueSql("0");

            entity.Property(e => e.EmployeeAmount).HasDefaultValueSql("0");

            entity.Property(e => e.EmployeeAmountAdvanced).HasDefaultValueSql("0");

            entity.Property(e => e.EmployeeApcamount)
                .HasColumnName("EmployeeAPCAmount")
                .HasDefaultValueSql("0");

            entity.Property(e => e.EmployeeApcamountAdvanced)
                .HasColumnName("EmployeeAPCAmountAdvanced")
                .HasDefaultValueSql("0");

            entity.Property(e => e.EmployeeOverrideAmount).HasDefaultValueSql("0");

            entity.Property(e => e.EmployeePensionableEarnings).HasDefaultValueSql("0");

            entity.Property(e => e.EmployeePensionableEarningsHol).HasDefaultValueSql("0");

            entity.Property(e => e.EmployeePercFix).HasDefaultValueSql("0");

            // Text columns take only a length cap and no database default.
            entity.Property(e => e.EmployeePercFixFlag).HasMaxLength(20);

            entity.Property(e => e.EmployeeSchemeRef).HasMaxLength(30);

            entity.Property(e => e.EmployerAmount).HasDefaultValueSql("0");

            entity.Property(e => e.EmployerAmountAdvanced).HasDefaultValueSql("0");

            entity.Property(e => e.EmployerApcamount)
                .HasColumnName("EmployerAPCAmount")
                .HasDefaultValueSql("0");

            entity.Property(e => e.EmployerApcamountAdvanced)
                .HasColumnName("EmployerAPCAmountAdvanced")
                .HasDefaultValueSql("0");

            entity.Property(e => e.EmployerOverrideAmount).HasDefaultValueSql("0");

            entity.Property(e => e.EmployerPensionableEarnings).HasDefaultValueSql("0");

            entity.Property(e => e.EmployerPensionableEarningsHol).HasDefaultValueSql("0");

            entity.Property(e => e.EmployerPercFix).HasDefaultValueSql("0");

            entity.Property(e => e.EmployerPercFixFlag).HasMaxLength(20);

            entity.Property(e => e.LocalAvcamount)
                .HasColumnName("LocalAVCAmount")
                .HasDefaultValueSql("0");

            entity.Property(e => e.LocalAvctype)
                .HasColumnName("LocalAVCType")
                .HasMaxLength(20);

            entity.Property(e => e.LocalEmployeeApcamount)
                .HasColumnName("LocalEmployeeAPCAmount")
                .HasDefaultValueSql("0");

            entity.Property(e => e.LocalEmployerApcamount)
                .HasColumnName("LocalEmployerAPCAmount")
                .HasDefaultValueSql("0");

            // LocalPension is mapped to bit but, unlike the surrounding flags, is neither marked
            // required nor given a default.
            entity.Property(e => e.LocalPension).HasColumnType("bit");

            entity.Property(e => e.Override).HasDefaultValueSql("0");

            entity.Property(e => e.PrimaryScheme)
                .IsRequired()
                .HasColumnType("bit")
                .HasDefaultValueSql("No");

            entity.Property(e => e.ProviderNotifiedJoined)
                .IsRequired()
                .HasColumnType("bit")
                .HasDefaultValueSql("No");

            entity.Property(e => e.ProviderNotifiedLeft)
                .IsRequired()
                .HasColumnType("bit")
                .HasDefaultValueSql("No");

            entity.Property(e => e.SalarySacrificeAmount).HasDefaultValueSql("0");

            entity.Property(e => e.SalarySacrificeAmountAdvanced).HasDefaultValueSql("0");

            // Each pension row belongs to one employee through EmployeeRef and to one scheme
            // through SchemeRef. Both principals expose these rows through their
            // SgtblEmployeePensions collections. The constraint names fix the database names EF
            // Core uses for these foreign keys.
            entity.HasOne(d => d.EmployeeRefNavigation)
                .WithMany(p => p.SgtblEmployeePensions)
                .HasForeignKey(d => d.EmployeeRef)
                .HasConstraintName("sgtbl_EmployeeDetailssgtbl_EmployeePensions");

            entity.HasOne(d => d.PensionScheme)
                .WithMany(p => p.SgtblEmployeePensions)
                .HasForeignKey(d => d.SchemeRef)
                .HasConstraintName("SgtblPensionSchemesgtbl_EmployeePensions");
        }
    }
}
