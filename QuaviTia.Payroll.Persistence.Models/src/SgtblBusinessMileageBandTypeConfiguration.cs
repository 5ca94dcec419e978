/*
 * Maps SgtblBusinessMileageBand rows onto sgtbl_BusinessMileageBand, keyed by MileReference, with
 * a database default of 0 on every column it configures.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using QuaviTia.Payroll.Persistence.Models;

namespace QuaviTia.Payroll.Persistence.Models
{
    class SgtblBusinessMileageBandTypeConfiguration : IEntityTypeConfiguration<SgtblBusinessMileageBand>
    {
        public void Configure(EntityTypeBuilder<SgtblBusinessMileageBand> entity)
        {
            entity.ToTable("sgtbl_BusinessMileageBand");

            entity.HasKey(e => e.MileReference)
                    .HasName("PrimaryKey");

            // A default SQL value makes EF Core treat the column as generated on insert. When the
            // property holds its CLR default, the column is left out of the INSERT and the
            // database's 0 applies.
            entity.Property(e => e.MileReference)
                    .HasDefaultValueSql("0");

            entity.Property(e => e.BenefitPercentage)
                    .HasDefaultValueSql("0");

            entity.Property(e => e.MileBand)
                    .HasDefaultValueSql("0");

            entity.Property(e => e.MileBandFrom)
                    .HasDefaultValueSql("0");

            entity.Property(e => e.MileBandTo)
                    .HasDefaultValueSql("0");
        }
    }
}
