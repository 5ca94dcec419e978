/*
 * Maps the link table sgtbl_PayrollTasks_Users, where each row pairs a UserRef with a TaskRef and
 * carries a desktop reminder flag. The task side of the relationship exposes these rows through
 * its SgtblPayrollTasksUsers collection.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace QuaviTia.Payroll.Persistence.Models
{
    internal class SgtblPayrollTasksUsersTypeConfiguration : IEntityTypeConfiguration<SgtblPayrollTasksUsers>
    {
        public void Configure(EntityTypeBuilder<SgtblPayrollTasksUsers> entity)
        {
            entity.ToTable("sgtbl_PayrollTasks_Users");

            // The composite key allows at most one row per user and task pair. Because UserRef
            // leads the key, the separate TaskID index serves lookups by task alone.
            entity.HasKey(e => new { e.UserRef, e.TaskRef })
                .HasName("PrimaryKey");

            entity.HasIndex(e => e.TaskRef)
                .HasName("TaskID");

            entity.Property(e => e.UserRef).HasDefaultValueSql("0");

            entity.Property(e => e.TaskRef).HasDefaultValueSql("0");

            entity.Property(e => e.ReminderOnDesktop)
                .IsRequired()
                .HasColumnType("bit")
                .HasDefaultValueSql("0");

            // The relationship gets the fixed constraint name given here and ties TaskRef to the
            // task's primary key, Reference.
            entity.HasOne(d => d.TaskRefNavigation)
                    .WithMany(p => p.SgtblPayrollTasksUsers)
                    .HasForeignKey(d => d.TaskRef)
                    .HasConstraintName("sgtbl_PayrollTaskssgtbl_PayrollTasks_Users");
        }
    }
}
