/*
 * Maps tax code history rows onto sgtbl_TaxCodeHistory, linking each row by Reference to its
 * parent record, with indexes on the reference, the tax code and the tax code date.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace QuaviTia.Payroll.Persistence.Models
{
    internal class SgtblTaxCodeHistoryTypeConfiguration : IEntityTypeConfiguration<SgtblTaxCodeHistory>
    {
        public void Configure(EntityTypeBuilder<SgtblTaxCodeHistory> entity)
        {
            entity.ToTable("sgtbl_TaxCodeHistory");

            entity.HasIndex(e => e.Reference)
                .HasName("sgtbl_EmployeeDetailssgtbl_TaxCodeHistory");

            entity.HasIndex(e => e.TaxCode)
                .HasName("TaxCode");

            entity.HasIndex(e => e.TaxCodeDate)
                .HasName("TaxCodeDate");

            // Id is the conventional key and is mapped to the ID column.
            entity.Property(e => e.Id).HasColumnName("ID");

            entity.Property(e => e.Reference).HasDefaultValueSql("0");

            entity.Property(e => e.Wk1BasisFlag)
                .IsRequired()
                .HasColumnType("bit")
                .HasDefaultValueSql("No");

            entity.Property(e => e.TaxCode).HasMaxLength(8);

            // No principal key is given, so Reference points at the parent's primary key, and
            // deleting the parent cascades to its history rows.
            entity.HasOne(d => d.ReferenceNavigation)
                .WithMany(p => p.SgtblTaxCodeHistory)
                .HasForeignKey(d => d.Reference)
                .HasConstraintName("sgtbl_EmployeeDetailssgtbl_TaxCodeHistory")
                .OnDelete(DeleteBehavior.Cascade);
        }
    }
}
