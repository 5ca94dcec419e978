/*
 * Maps the employee holiday pattern entity to the sgtbl_EmployeeHolQDPatt table for Entity
 * Framework Core, keyed on Reference plus PriorityOrder, with a separate index on Reference and a
 * required pattern column of at most seven characters.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace QuaviTia.Payroll.Persistence.Models
{
    internal class SgtblEmployeeHolQdpattTypeConfiguration : IEntityTypeConfiguration<SgtblEmployeeHolQdpatt>
    {
        public void Configure(EntityTypeBuilder<SgtblEmployeeHolQdpatt> entity)
        {
            entity.ToTable("sgtbl_EmployeeHolQDPatt");

            // Because the key is composite, one Reference can own several rows, each told apart by
            // its PriorityOrder.
            entity.HasKey(e => new { e.Reference, e.PriorityOrder })
                .HasName("PrimaryKey");

            entity.HasIndex(e => e.Reference)
                .HasName("Reference");

            entity.Property(e => e.Reference).HasDefaultValueSql("0");

            entity.Property(e => e.PriorityOrder).HasDefaultValueSql("0");

            entity.Property(e => e.SunToSatPattern)
                .IsRequired()
                .HasMaxLength(7)
                .HasDefaultValueSql("\"NQQQQQN\"");
        }
    }
}
