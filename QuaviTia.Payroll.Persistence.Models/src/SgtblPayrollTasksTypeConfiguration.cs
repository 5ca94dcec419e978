/*
 * Maps the payroll task entity onto sgtbl_PayrollTasks, keyed by Reference, with a 70-character
 * description, a bit UseSystemDate and a Recurrence that defaults to 0.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace QuaviTia.Payroll.Persistence.Models
{
    internal class SgtblPayrollTasksTypeConfiguration : IEntityTypeConfiguration<SgtblPayrollTasks>
    {
        public void Configure(EntityTypeBuilder<SgtblPayrollTasks> entity)
        {
            entity.ToTable("sgtbl_PayrollTasks");

            // This key is the one that the users link table's TaskRef foreign key points at,
            // because that relationship names no other principal key.
            entity.HasKey(e => e.Reference)
                .HasName("PrimaryKey");

            entity.Property(e => e.Description).HasMaxLength(70);

            entity.Property(e => e.UseSystemDate).HasColumnType("bit");

            entity.Property(e => e.Recurrence).HasDefaultValueSql("0");
        }
    }
}
