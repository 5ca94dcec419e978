/*
 * Maps absence notifications onto sgtbl_EmployeeAbsenceNotification and ties each one through
 * Reference to a principal that lists them in its SgtblEmployeeAbsenceNotification collection.
 * Four single-column indexes and several column defaults are declared, and this method sets no
 * key.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace QuaviTia.Payroll.Persistence.Models
{
    internal class SgtblEmployeeAbsenceNotificationTypeConfiguration : IEntityTypeConfiguration<SgtblEmployeeAbsenceNotification>
    {
        public void Configure(EntityTypeBuilder<SgtblEmployeeAbsenceNotification> entity)
        {
            entity.ToTable("sgtbl_EmployeeAbsenceNotification");

            entity.HasIndex(e => e.HRAbsenceId)
                .HasName("HRAbsenceId");

            entity.HasIndex(e => e.Id)
                .HasName("ID");

            entity.HasIndex(e => e.Paid)
                .HasName("Paid");

            // This index has the same name as the foreign-key constraint below, and both cover
            // Reference.
            entity.HasIndex(e => e.Reference)
                .HasName("sgtbl_EmployeePersonalsgtbl_EmployeeAbsenceNotification");

            entity.Property(e => e.Actioned)
                .HasDefaultValueSql("No");

            entity.Property(e => e.Paid).HasDefaultValueSql("No");

            entity.Property(e => e.Reference).HasDefaultValueSql("0");

            entity.Property(e => e.RequestedAmount).HasDefaultValueSql("0");

            // Reference holds the foreign key, and its default of 0 applies when an insert omits
            // it.
            entity.HasOne(d => d.ReferenceNavigation)
                .WithMany(p => p.SgtblEmployeeAbsenceNotification)
                .HasForeignKey(d => d.Reference)
                .HasConstraintName("sgtbl_EmployeePersonalsgtbl_EmployeeAbsenceNotification");
        }
    }
}
