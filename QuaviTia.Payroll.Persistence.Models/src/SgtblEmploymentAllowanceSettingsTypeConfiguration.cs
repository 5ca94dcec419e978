/*
 * Maps the employment allowance settings entity to the sgtbl_EmploymentAllowanceSettings table,
 * naming its ID column, storing StateAidApplicable as bit and giving StateAidSectors a database
 * default of 0; no key, index or relationship is set here.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace QuaviTia.Payroll.Persistence.Models
{
    internal class SgtblEmploymentAllowanceSettingsTypeConfiguration :
        IEntityTypeConfiguration<SgtblEmploymentAllowanceSettings>
    {
        public void Configure(EntityTypeBuilder<SgtblEmploymentAllowanceSettings> entity)
        {
            entity.ToTable("sgtbl_EmploymentAllowanceSettings");

            entity.Property(e => e.Id)
                .HasColumnName("ID");

            entity.Property(e => e.StateAidApplicable)
                .HasColumnType("bit");

            entity.Property(e => e.StateAidSectors).HasDefaultValueSql("0");
        }
    }
}
