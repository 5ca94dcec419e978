/*
 * Maps membership rows, each holding an EmployeeID and a GroupID, onto
 * sgtbl_EmployeeGroupMembership. It renames three columns and indexes both link columns.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace QuaviTia.Payroll.Persistence.Models
{
    internal class SgtblEmployeeGroupMembershipTypeConfiguration : IEntityTypeConfiguration<SgtblEmployeeGroupMembership>
    {
        public void Configure(EntityTypeBuilder<SgtblEmployeeGroupMembership> entity)
        {
            // There is no HasKey call, so EF Core's convention makes the property named Id the
            // key.
            entity.ToTable("sgtbl_EmployeeGroupMembership");

            // Each index name equals its column name. No relationships are declared here, so these
            // are plain indexes, not foreign keys.
            entity.HasIndex(e => e.EmployeeId)
                .HasName("EmployeeID");

            entity.HasIndex(e => e.GroupId)
                .HasName("GroupID");

            entity.Property(e => e.Id).HasColumnName("ID");

            entity.Property(e => e.EmployeeId).HasColumnName("EmployeeID");

            entity.Property(e => e.GroupId).HasColumnName("GroupID");
        }
    }
}
