/*
 * Maps the pension type entity onto sgtbl_PensionType using EF Core's fluent API, keyed by
 * PensionType under the constraint name PrimaryKey. Besides a 50-character description, it sets
 * five flags as NOT NULL bit columns with Yes or No database defaults, matching the same-named
 * flags in the pension scheme configuration.
 */
namespace QuaviTia.Payroll.Persistence.Models
{
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using Microsoft.EntityFrameworkCore;
    using Microsoft.EntityFrameworkCore.Metadata.Builders;
    using Microsoft.EntityFrameworkCore.Storage.ValueConversion;

    internal class SgtblPensionTypeTypeConfiguration : IEntityTypeConfiguration<SgtblPensionType>
    {
        public void Configure(EntityTypeBuilder<SgtblPensionType> entity)
        {
            entity.ToTable("sgtbl_PensionType");

            entity.HasKey(e => e.PensionType)
                .HasName("PrimaryKey");

            // As with the scheme key, the SQL default makes EF Core leave PensionType out of an
            // INSERT while it holds its CLR default, so the database fills in 0.
            entity.Property(e => e.PensionType).HasDefaultValueSql("0");

            entity.Property(e => e.Description).HasMaxLength(50);

            entity.Property(e => e.EmployerRebateFlag)
                .IsRequired()
                .HasDefaultValueSql("No")
                .HasColumnType("bit");

            entity.Property(e => e.EmployerTotalFlag)
                .IsRequired()
                .HasDefaultValueSql("No")
                .HasColumnType("bit");

            entity.Property(e => e.EmployeeRebateFlag)
                .IsRequired()
                .HasDefaultValueSql("No")
                .HasColumnType("bit");

            entity.Property(e => e.EmployeeTotalFlag)
                .IsRequired()
                .HasDefaultValueSql("No")
                .HasColumnType("bit");

            entity.Property(e => e.EmployeeReliefFlag)
                .IsRequired()
                .HasDefaultValueSql("Yes")
                .HasColumnType("bit");
        }
    }
}
