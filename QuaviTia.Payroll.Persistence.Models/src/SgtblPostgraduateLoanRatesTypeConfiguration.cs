/*
 * Maps postgraduate loan rate rows onto sgtbl_PostgraduateLoanRates, keyed by Reference with the
 * constraint named PrimaryKey, and gives each of the three columns a database default of 0.
 */
namespace QuaviTia.Payroll.Persistence.Models
{
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using Microsoft.EntityFrameworkCore;
    using Microsoft.EntityFrameworkCore.Metadata.Builders;
    using Microsoft.EntityFrameworkCore.Storage.ValueConversion;

    internal class SgtblPostgraduateLoanRatesTypeConfiguration : IEntityTypeConfiguration<SgtblPostgraduateLoanRates>
    {
        public void Configure(EntityTypeBuilder<SgtblPostgraduateLoanRates> entity)
        {
            entity.ToTable("sgtbl_PostgraduateLoanRates");

            entity.HasKey(e => e.Reference)
                .HasName("PrimaryKey");

            entity.Property(e => e.Reference).HasDefaultValueSql("0");

            // HasColumnName keeps the column spellings PGLRRate and PGLRThreshold, which differ
            // from the property names only in case.
            entity.Property(e => e.Pglrrate)
                .HasColumnName("PGLRRate")
                .HasDefaultValueSql("0");

            entity.Property(e => e.Pglrthreshold)
                .HasColumnName("PGLRThreshold")
                .HasDefaultValueSql("0");
        }
    }
}
