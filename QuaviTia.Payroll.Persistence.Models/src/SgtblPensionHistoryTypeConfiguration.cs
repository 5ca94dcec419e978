/*
 * Maps the pension history entity onto the sgtbl_PensionHistory table with Entity Framework Core's
 * fluent API. Configure runs while the context builds its model and sets a composite key,
 * single-column indexes, column names, lengths, database-side defaults and a relationship to a
 * principal entity matched on HistoryRef. It shapes the model and any generated schema, not query
 * logic.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace QuaviTia.Payroll.Persistence.Models
{
    internal class SgtblPensionHistoryTypeConfiguration : IEntityTypeConfiguration<SgtblPensionHistory>
    {
        public void Configure(EntityTypeBuilder<SgtblPensionHistory> entity)
        {
            entity.ToTable("sgtbl_PensionHistory");

            // A row is identified by all three values together, so one HistoryRef can repeat
            // across schemes or join values; HasName fixes the database name of the key
            // constraint.
            entity.HasKey(e => new { e.HistoryRef, e.SchemeRef, e.JoinedScheme })
                .HasName("PrimaryKey");

            // Index names are set explicitly to match the database; this one is called "Reference"
            // although it covers EmployeeReference.
            entity.HasIndex(e => e.EmployeeReference)
                .HasName("Reference");

            entity.HasIndex(e => e.HistoryRef)
                .HasName("HistoryRef");

            entity.HasIndex(e => e.JoinedScheme)
                .HasName("JoinedScheme");

            entity.HasIndex(e => e.ProcessDate)
                .HasName("ProcessDate");

            entity.HasIndex(e => e.SchemeRef)
                .HasName("SchemeRef");

            // The 24-character limit applies to a column that is both part of the key and the
            // foreign key below.
            entity.Property(e => e.HistoryRef).HasMaxLength(24);

            // With a SQL default configured, EF Core leaves the column out of an insert when the
            // property still holds its CLR default, such as 0, and the database fills it in.
            entity.Property(e => e.SchemeRef).HasDefaultValueSql("0");

            // Explicit column names are needed where the column's capitalisation differs from the
            // property name.
            entity.Property(e => e.Apcamount).HasColumnName("APCAmount");

            entity.Property(e => e.ApcamountAdvanced).HasColumnName("APCAmountAdvanced");

            entity.Property(e => e.Avcamount)
                .HasColumnName("AVCAmount")
                .HasDefaultValueSql("0");

            entity.Property(e => e.AvcamountAdvanced)
                .HasColumnName("AVCAmountAdvanced")
                .HasDefaultValueSql("0");

            // IsRequired with a bit column makes this a non-nullable flag column.
            entity.Property(e => e.DeductDeferredAmounts)
                .IsRequired()
                .HasColumnType("bit")
                .HasDefaultValueSql("0");

            entity.Property(e => e.Description).HasMaxLength(30);

            entity.Property(e => e.DeferredEmployeeAmount).HasDefaultValueSql("0");

            entity.Property(e => e.DeferredEmployerAmount).HasDefaultValueSql("0");

            entity.Property(e => e.EmployeeAmount).HasDefaultValueSql("0");

            entity.Property(e => e.EmployeeAmountAdvanced).HasDefaultValueSql("0");

            entity.Property(e => e.EmployerApcamount).HasColumnName("EmployerAPCAmount");

            entity.Property(e => e.EmployerApcamountAdvanced).HasColumnName("EmployerAPCAmountAdvanced");

            entity.Property(e => e.EmployeeOverrideAmount).HasDefaultValueSql("0");

            entity.Property(e => e.EmployeePensionableEarnings).HasDefaultValueSql("0");

            entity.Property(e => e.EmployeePensionableEarningsHol).HasDefaultValueSql("0");

            entity.Property(e => e.EmployeeReference).HasDefaultValueSql("0");

            entity.Property(e => e.EmployerAmount).HasDefaultValueSql("0");

            entity.Property(e => e.EmployerAmountAdvanced).HasDefaultValueSql("0");

            entity.Property(e => e.EmployerOverrideAmount).HasDefaultValueSql("0");

            entity.Property(e => e.EmployerPensionableEarnings).HasDefaultValueSql("0");

            entity.Property(e => e.EmployerPensionableEarningsHol).HasDefaultValueSql("0");

            entity.Property(e => e.Override).HasDefaultValueSql("0");

            entity.Property(e => e.SalarySacrifice)
                .IsRequired()
                .HasColumnType("bit")
                .HasDefaultValueSql("No");

            entity.Property(e => e.SalarySacrificeAmount).HasDefaultValueSql("0");

            entity.Property(e => e.SalarySacrificeAmountAdvanced).HasDefaultValueSql("0");

            entity.Property(e => e.Sconref)
                .HasColumnName("SCONRef")
                .HasMaxLength(9);

            entity.Property(e => e.UseQualifyingEarnings)
                .IsRequired()
                .HasColumnType("bit")
                .HasDefaultValueSql("No");

            // Many history rows point at one principal, matched on the principal's HistoryRef
            // instead of its primary key, so EF Core treats that property as an alternate key.
            entity.HasOne(d => d.HistoryRefNavigation)
                .WithMany(p => p.SgtblPensionHistory)
                .HasForeignKey(d => d.HistoryRef)
                .HasPrincipalKey(p => p.HistoryRef)
                .HasConstraintName("{8C877661-ED22-492A-837C-0D58923F295B}");
        }
    }
}
