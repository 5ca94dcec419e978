/*
 * Maps the transfer-history entity to its table for Entity Framework Core. Id is a string key the
 * application supplies, EmployeeId is required and backed by a non-unique index, and ActionType
 * gets a database default.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace QuaviTia.Payroll.Persistence.Models
{
    internal class SgtblEmployeeDataTransferHistoryTypeConfiguration : IEntityTypeConfiguration<SgtblEmployeeDataTransferHistory>
    {
        public void Configure(EntityTypeBuilder<SgtblEmployeeDataTransferHistory> entity)
        {
            entity.ToTable("sgtbl_EmployeeDataTransferHistory");

            entity.HasIndex(e => e.EmployeeId)
                .HasName("EmployeeID");

            // ValueGeneratedNever stops EF Core from generating a value for Id or expecting one
            // from the database, so callers must set it before adding the entity.
            entity.Property(e => e.Id)
                .IsRequired()
                .HasColumnName("ID")
                .HasMaxLength(38)
                .ValueGeneratedNever();

            entity.Property(e => e.EmployeeId)
                .IsRequired()
                .HasColumnName("EmployeeID")
                .HasMaxLength(38);

            entity.Property(e => e.ActionType).HasDefaultValueSql("0");
        }
    }
}
