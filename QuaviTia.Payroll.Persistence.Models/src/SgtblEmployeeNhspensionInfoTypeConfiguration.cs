/*
 * Maps the employee pension info entity to the sgtbl_EmployeeGARRADEXPensionInfo table as a
 * one-to-one extension of an employee details row. Reference serves as both its primary key and
 * its foreign key to that row.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using QuaviTia.Payroll.Persistence.Models;

namespace QuaviTia.Payroll.Persistence.Models
{
    internal class SgtblEmployeeNhspensionInfoTypeConfiguration : IEntityTypeConfiguration<SgtblEmployeeNhspensionInfo>
    {
        public void Configure(EntityTypeBuilder<SgtblEmployeeNhspensionInfo> entity)
        {
            entity.ToTable("sgtbl_EmployeeGARRADEXPensionInfo");

            entity.HasKey(e => e.Reference)
                .HasName("PrimaryKey");

            entity.HasIndex(e => e.Reference)
                .HasName("sgtbl_EmployeeDetailssgtbl_EmployeeGARRADEXPensionInfo")
                .IsUnique();

            // Reference comes from the employee details row, so EF sends the value set in code
            // instead of expecting the database to generate one.
            entity.Property(e => e.Reference).ValueGeneratedNever();

            entity.Property(e => e.Wte).HasColumnName("WTE");

            entity.Property(e => e.Sdnumber)
                .HasColumnName("SDNumber")
                .HasMaxLength(10);

            entity.Property(e => e.ContributionBasedOn).HasDefaultValueSql("0");

            entity.HasOne(d => d.ReferenceNavigation)
                .WithOne(p => p.SgtblEmployeeNhspensionInfo)
                .HasForeignKey<SgtblEmployeeNhspensionInfo>(d => d.Reference)
                .HasConstraintName("sgtbl_EmployeeDetailssgtbl_EmployeeGARRADEXPensionInfo");
        }
    }
}
