/*
 * Maps the group entity onto sgtbl_EmployeeGroups for EF Core. It renames the ID columns, indexes
 * UserID, and makes Description and the AvailableForAllUsers flag required.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace QuaviTia.Payroll.Persistence.Models
{
    internal class SgtblEmployeeGroupsTypeConfiguration : IEntityTypeConfiguration<SgtblEmployeeGroups>
    {
        public void Configure(EntityTypeBuilder<SgtblEmployeeGroups> entity)
        {
            entity.ToTable("sgtbl_EmployeeGroups");

            entity.HasIndex(e => e.UserId)
                .HasName("UserID");

            entity.Property(e => e.Id).HasColumnName("ID");

            // For a false value, EF Core omits the column on insert and the database default of 0
            // applies.
            entity.Property(e => e.AvailableForAllUsers)
                .IsRequired()
                .HasColumnType("bit")
                .HasDefaultValueSql("0");

            // IsRequired makes the column NOT NULL, and the 30-character cap shapes its column
            // type.
            entity.Property(e => e.Description)
                .IsRequired()
                .HasMaxLength(30);

            entity.Property(e => e.UserId).HasColumnName("UserID");
        }
    }
}
