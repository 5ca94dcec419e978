/*
 * Maps the employee submissions entity to the sgtbl_EmployeeSubmissions table, naming its ID
 * column and indexes and linking each row to an employee details row by Reference.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace QuaviTia.Payroll.Persistence.Models
{
    internal class SgtblEmployeeSubmissionsTypeConfiguration :
        IEntityTypeConfiguration<SgtblEmployeeSubmissions>
    {
        public void Configure(EntityTypeBuilder<SgtblEmployeeSubmissions> entity)
        {
            // No key is configured here, so EF Core finds the key by convention, for example from
            // a property named Id.
            entity.ToTable("sgtbl_EmployeeSubmissions");

            entity.HasIndex(e => e.Id)
                .HasName("ID");

            entity.HasIndex(e => e.Reference)
                .HasName("sgtbl_EmployeeDetailssgtbl_SubmissionStatus");

            entity.Property(e => e.Id)
                .HasColumnName("ID");

            entity.Property(e => e.FormReference).HasDefaultValueSql("0");

            entity.Property(e => e.Reference).HasDefaultValueSql("0");

            // Deleting an employee details row also deletes its submission rows, both for tracked
            // entities and through the database constraint.
            entity.HasOne(d => d.ReferenceNavigation)
                .WithMany(p => p.SgtblEmployeeSubmissions)
                .HasForeignKey(d => d.Reference)
                .HasConstraintName("sgtbl_EmployeeDetailssgtbl_SubmissionStatus")
                .OnDelete(DeleteBehavior.Cascade);
        }
    }
}
