/*
 * Maps per-user employee selection rows onto sgtbl_EeRepSeln, keyed on the pair of Reference and
 * UserId.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace QuaviTia.Payroll.Persistence.Models
{
    internal class SgtblEeRepSelnTypeConfiguration : IEntityTypeConfiguration<SgtblEeRepSeln>
    {
        public void Configure(EntityTypeBuilder<SgtblEeRepSeln> entity)
        {
            entity.ToTable("sgtbl_EeRepSeln");

            entity.HasKey(e => new { e.Reference, e.UserId })
                .HasName("PrimaryKey");

            // The key leads with Reference, so this separate index serves lookups by UserId alone.
            entity.HasIndex(e => e.UserId)
                .HasName("UserID");

            entity.Property(e => e.Reference).HasDefaultValueSql("0");

            entity.Property(e => e.UserId)
                .HasColumnName("UserID")
                .HasDefaultValueSql("0");
        }
    }

}
