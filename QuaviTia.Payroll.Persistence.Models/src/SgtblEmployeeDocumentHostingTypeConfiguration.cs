/*
 * Maps the document-hosting entity onto sgtbl_EmployeeDocumentHosting for EF Core as a one-to-one
 * extension of employee details. Reference is at once the primary key, a unique index and the
 * foreign key, so each employee-details row has at most one hosting row.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace QuaviTia.Payroll.Persistence.Models
{
    internal class SgtblEmployeeDocumentHostingTypeConfiguration : IEntityTypeConfiguration<SgtblEmployeeDocumentHosting>
    {
        public void Configure(EntityTypeBuilder<SgtblEmployeeDocumentHosting> entity)
        {
            entity.ToTable("sgtbl_EmployeeDocumentHosting");

            entity.HasKey(e => e.Reference)
                .HasName("PrimaryKey");

            entity.HasIndex(e => e.Reference)
                .HasName("sgtbl_EmployeeDetailssgtbl_EmployeeDocumentHosting")
                .IsUnique();

            entity.Property(e => e.Reference).HasDefaultValueSql("0");

            entity.Property(e => e.Login).HasMaxLength(255);

            // Each of the three flags is a non-nullable bit column whose default is passed to the
            // database as raw SQL text.
            entity.Property(e => e.EnableTimesheets)
                .IsRequired()
                .HasColumnType("bit")
                .HasDefaultValueSql("No");

            entity.Property(e => e.WageVerificationStatus)
                .IsRequired()
                .HasColumnType("bit")
                .HasDefaultValueSql("Yes");

            entity.Property(e => e.Upload)
                .IsRequired()
                .HasColumnType("bit")
                .HasDefaultValueSql("0");

            // In a one-to-one, either side could hold the key, so HasForeignKey needs the
            // dependent type argument. Here SgtblEmployeeDocumentHosting holds it.
            entity.HasOne(d => d.ReferenceNavigation)
                .WithOne(p => p.SgtblEmployeeDocumentHosting)
                .HasForeignKey<SgtblEmployeeDocumentHosting>(d => d.Reference)
                .HasConstraintName("sgtbl_EmployeeDetailssgtbl_EmployeeDocumentHosting");
        }
    }
}
