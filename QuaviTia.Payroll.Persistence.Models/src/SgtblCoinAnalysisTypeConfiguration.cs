/*
 * Maps SgtblCoinAnalysis rows onto sgtbl_CoinAnalysis, keyed by CoinReference, with defaults of 0
 * on the numeric columns and a NOT NULL bit flag.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using QuaviTia.Payroll.Persistence.Models;

namespace QuaviTia.Payroll.Persistence.Models
{
    class SgtblCoinAnalysisTypeConfiguration : IEntityTypeConfiguration<SgtblCoinAnalysis>
    {
        public void Configure(EntityTypeBuilder<SgtblCoinAnalysis> entity)
        {
            entity.ToTable("sgtbl_CoinAnalysis");

            entity.HasKey(e => e.CoinReference)
                    .HasName("PrimaryKey");

            entity.Property(e => e.CoinReference)
                    .HasDefaultValueSql("0");

            entity.Property(e => e.CoinValue)
                    .HasDefaultValueSql("0");

            entity.Property(e => e.MinReq)
                    .HasDefaultValueSql("0");

            // IsRequired makes ShowCoinFlag NOT NULL, so an insert that omits it relies on the
            // database default, which is written here as the SQL text No.
            entity.Property(e => e.ShowCoinFlag)
                    .IsRequired()
                    .HasColumnType("bit")
                    .HasDefaultValueSql("No");
        }
    }
}
