/*
 * Maps SgtblEmployerAenoticeReceived to the sgtbl_EmployerAENoticeReceived table. It names the ID
 * column and two indexes, limits Notes to 255 characters, gives NoticeType a default of 0 and
 * links each row to employee details by Reference.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace QuaviTia.Payroll.Persistence.Models
{
    internal class SgtblEmployerAenoticeReceivedTypeConfiguration :
        IEntityTypeConfiguration<SgtblEmployerAenoticeReceived>
    {
        public void Configure(EntityTypeBuilder<SgtblEmployerAenoticeReceived> entity)
        {
            entity.ToTable("sgtbl_EmployerAENoticeReceived");

            entity.HasIndex(e => e.Id)
                .HasName("ID");

            entity.HasIndex(e => e.Reference)
                .HasName("sgtbl_EmployeeDetailssgtbl_EmployerAENoticeReceived");

            entity.Property(e => e.Id)
                .HasColumnName("ID");

            entity.Property(e => e.Notes).HasMaxLength(255);

            entity.Property(e => e.NoticeType).HasDefaultValueSql("0");

            // No OnDelete is given, so EF Core's convention decides what happens to these rows
            // when their employee details row is deleted, and that depends on whether Reference is
            // nullable.
            entity.HasOne(d => d.ReferenceNavigation)
                .WithMany(p => p.SgtblEmployerAenoticeReceived)
                .HasForeignKey(d => d.Reference)
                .HasConstraintName("sgtbl_EmployeeDetailssgtbl_EmployerAENoticeReceived");
        }
    }
}
