/*
 * Maps per-tax-year figures for one employee attachment onto the sgtbl_EmployeeAttachmentYTDs
 * table. Each row extends its parent attachment's three-part key with EndOfTaxYear, so an
 * attachment has at most one row per year value. The configuration wires that shared key as a
 * composite foreign key back to the attachment entity.
 */
namespace QuaviTia.Payroll.Persistence.Models
{
    using Microsoft.EntityFrameworkCore;
    using Microsoft.EntityFrameworkCore.Metadata.Builders;
    using System.ComponentModel.DataAnnotations.Schema;

    

    public partial class SgtblEmployeeAttachmentYtds
    {
        public int Reference { get; set; }

        [Column(TypeName = "smallint")]
        public short Instance { get; set; }

        [Column(TypeName = "integer")]
        public int AttachReference { get; set; }

        [Column(TypeName = "smallint")]
        public short EndOfTaxYear { get; set; }

        [Column(TypeName = "double precision")]
        public double? AttachEarns { get; set; }

        [Column("AttachTD", TypeName = "double precision")]
        public double? AttachTd { get; set; }

        [Column(TypeName = "double precision")]
        public double? DeductTaken { get; set; }

        [Column(TypeName = "double precision")]
        public double? PredTotalAmt { get; set; }

        public virtual SgtblEmployeeAttachment SgtblEmployeeAttachment { get; set; }
    }

    internal class SgtblEmployeeAttachmentYtdsTypeConfiguration : IEntityTypeConfiguration<SgtblEmployeeAttachmentYtds>
    {
        public void Configure(EntityTypeBuilder<SgtblEmployeeAttachmentYtds> entity)
        {
            entity.ToTable("sgtbl_EmployeeAttachmentYTDs");

            // Example: attachment (12, 0, 3) can own rows with EndOfTaxYear 5 and 6, but a second
            // row with 5 would break the key.
            entity.HasKey(e => new { e.Reference, e.Instance, e.AttachReference, e.EndOfTaxYear })
                .HasName("PrimaryKey");

            entity.HasIndex(e => new { e.Reference, e.Instance, e.AttachReference })
                .HasName("sgtbl_EmployeeAttachmentsgtbl_EmployeeAttachmentYTDs");

            entity.Property(e => e.AttachReference).HasDefaultValueSql("0");

            entity.Property(e => e.AttachTd)
                .HasColumnName("AttachTD")
                .HasDefaultValueSql("0");

            entity.Property(e => e.Reference).HasDefaultValueSql("0");

            // The foreign key columns are listed in the same order as the parent's key (Reference,
            // Instance, AttachReference), because EF Core pairs composite key columns by position.
            entity.HasOne(d => d.SgtblEmployeeAttachment)
                .WithMany(p => p.SgtblEmployeeAttachmentYtds)
                .HasForeignKey(d => new { d.Reference, d.Instance, d.AttachReference })
                .HasConstraintName("sgtbl_EmployeeAttachmentsgtbl_EmployeeAttachmentYTDs");
        }
    }
}
