/*
 * Maps SgtblAttachmentType to sgtbl_AttachmentType with AttachReference as key, length caps on the
 * text columns and database defaults for the rest.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace QuaviTia.Payroll.Persistence.Models
{
    internal class SgtblAttachmentTypeTypeConfiguration
        : IEntityTypeConfiguration<SgtblAttachmentType>
    {
        public void Configure(EntityTypeBuilder<SgtblAttachmentType> entity)
        {
            entity.ToTable("sgtbl_AttachmentType");

            // PrimaryKey is the database name of the key constraint, written the same way in the
            // other configurations here.
            entity.HasKey(e => e.AttachReference)
                .HasName("PrimaryKey");

            entity.Property(e => e.AttachReference).HasDefaultValueSql("0");

            entity.Property(e => e.DefaultDescription).HasMaxLength(50);

            entity.Property(e => e.AltDescription).HasMaxLength(35);

            // AdminCharged maps to a required bit column. Its default, like the AttType default
            // below, is SQL text sent to the database exactly as written.
            entity.Property(e => e.AdminCharged)
                .IsRequired()
                .HasColumnType("bit")
                .HasDefaultValueSql("No");

            entity.Property(e => e.AdminCost).HasDefaultValueSql("0");

            entity.Property(e => e.AttType)
                .HasMaxLength(8)
                .HasDefaultValueSql("\"Amount\"");

            entity.Property(e => e.CalcStatus).HasDefaultValueSql("0");

            entity.Property(e => e.CustomReportOrder).HasDefaultValueSql("0");

            entity.Property(e => e.ProtectedEarnings).HasDefaultValueSql("0");
        }
    }
}
