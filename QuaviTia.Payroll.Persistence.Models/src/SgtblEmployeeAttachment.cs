/*
 * Maps one employee attachment record onto the sgtbl_EmployeeAttachment table with Entity
 * Framework Core. The entity class holds the column values and three navigations. The
 * configuration class tells the model builder how the columns, composite key, indexes, zero
 * defaults and the two parent relationships are laid out. A row is identified by the employee
 * Reference, the Instance number and the attachment type AttachReference together. The
 * year-to-date child rows point back to their attachment through that same triple.
 */
using System.Collections.Generic;

namespace QuaviTia.Payroll.Persistence.Models
{
    using System.Collections.Generic;
    using Microsoft.EntityFrameworkCore;
    using Microsoft.EntityFrameworkCore.Metadata.Builders;
    using System.ComponentModel.DataAnnotations.Schema;

    public partial class SgtblEmployeeAttachment
    {
        /// <summary>
        /// The collection starts empty so year-to-date rows can be added to a new attachment before
        /// it is saved, without a null check. When the children are loaded, EF Core fills this
        /// existing set rather than replacing it.
        /// </summary>
        public SgtblEmployeeAttachment()
        {
            this.SgtblEmployeeAttachmentYtds = new HashSet<SgtblEmployeeAttachmentYtds>();
        }

        /// <summary>
        /// First part of the composite key, and also the foreign key to the employee details row,
        /// as wired in Configure.
        /// </summary>
        public int Reference { get; set; }

        [Column(TypeName = "smallint")]
        public short Instance { get; set; }

        [Column(TypeName = "integer")]
        public int AttachReference { get; set; }

        [Column(TypeName = "varchar (40)")]
        public string CourtReference { get; set; }
        public DateTime? OrderIssuedDate { get; set; }
        public DateTime? OrderEndDate { get; set; }

        [Column(TypeName = "varchar (30)")]
        public string AttachReference2 { get; set; }

        public bool? AttachStopWins { get; set; }

        [Column(TypeName = "double precision")]
        public double? AmtPercCur { get; set; }

        [Column(TypeName = "double precision")]
        public double? AmtPercHol { get; set; }

        [Column(TypeName = "varchar (2)")]
        public string PercentageSign { get; set; }

        [Column(TypeName = "double precision")]
        public double? NormalDeduction { get; set; }

        [Column(TypeName = "double precision")]
        public double? AmtDednCur { get; set; }

        [Column(TypeName = "double precision")]
        public double? AmtDednHol { get; set; }

        [Column(TypeName = "smallint")]
        public short CalcPriority { get; set; }

        [Column(TypeName = "double precision")]
        public double? AdminCost { get; set; }

        [Column("AdminCostTD", TypeName = "double precision")]
        public double? AdminCostTd { get; set; }

        [Column(TypeName = "double precision")]
        public double? AttachEarnsCur { get; set; }

        [Column(TypeName = "double precision")]
        public double? AttachEarnsHol { get; set; }

        [Column("AttachCF", TypeName = "double precision")]
        public double? AttachCf { get; set; }

        [Column("AttachCFCur", TypeName = "double precision")]
        public double? AttachCfcur { get; set; }

        [Column(TypeName = "double precision")]
        public double? ProtdEarns { get; set; }

        [Column(TypeName = "double precision")]
        public double? ProtdEarnsHol { get; set; }

        [Column(TypeName = "double precision")]
        public double? ProtdEarnsCur { get; set; }

        [Column("ProtdEarnsCF", TypeName = "double precision")]
        public double? ProtdEarnsCf { get; set; }

        [Column("ProtdEarnsCFCur", TypeName = "double precision")]
        public double? ProtdEarnsCfcur { get; set; }

        [Column(TypeName = "double precision")]
        public double? TotalAttachEarns { get; set; }

        [Column(TypeName = "double precision")]
        public double? TotalProtdEarns { get; set; }

        [Column(TypeName = "double precision")]
        public double? TotalAmtDedn { get; set; }

        [Column(TypeName = "double precision")]
        public double? PredTotalAmt { get; set; }

        [Column("TotalDeductedTD", TypeName = "double precision")]
        public double? TotalDeductedTd { get; set; }

        /// <summary>
        /// Navigations resolved through AttachReference and Reference. They are filled by Include,
        /// or on first access if lazy-loading proxies are turned on, which the virtual modifier
        /// allows.
        /// </summary>
        public virtual SgtblAttachmentType AttachReferenceNavigation { get; set; }
        public virtual SgtblEmployeeDetails ReferenceNavigation { get; set; }
        /// <summary>
        /// Year-to-date rows for this attachment, matched on all three key columns: Reference,
        /// Instance and AttachReference.
        /// </summary>
        public virtual ICollection<SgtblEmployeeAttachmentYtds> SgtblEmployeeAttachmentYtds { get; set; }
    }

    internal class SgtblEmployeeAttachmentTypeConfiguration : IEntityTypeConfiguration<SgtblEmployeeAttachment>
    {
        /// <summary>
        /// Called by the model builder when this configuration is applied. Each call inside only
        /// adds metadata to the entity, so their order carries no meaning.
        /// </summary>
        public void Configure(EntityTypeBuilder<SgtblEmployeeAttachment> entity)
        {
            entity.ToTable("sgtbl_EmployeeAttachment");

            // The three columns together must be unique. One employee can hold the same attachment
            // type more than once only under different Instance values; for example, Reference 12
            // may have Instance 0 and Instance 1 for AttachReference 3.
            entity.HasKey(e => new { e.Reference, e.Instance, e.AttachReference })
                .HasName("PrimaryKey");

            // Non-unique single-column indexes, each with its own database name, added beside the
            // index that backs the composite key.
            entity.HasIndex(e => e.AttachReference)
                .HasName("AttachReference");

            entity.HasIndex(e => e.Instance)
                .HasName("Instance");

            entity.HasIndex(e => e.Reference)
                .HasName("Reference");

            // With a default SQL value, EF Core leaves a property out of the INSERT while it still
            // holds its CLR default. A null amount here is therefore stored as 0 rather than NULL,
            // and the database value is read back into the entity after saving.
            entity.Property(e => e.AdminCost).HasDefaultValueSql("0");

            // The column name repeats the one in the Column attribute; if the two ever differ, the
            // fluent call takes precedence.
            entity.Property(e => e.AdminCostTd)
                .HasColumnName("AdminCostTD")
                .HasDefaultValueSql("0");

            entity.Property(e => e.AmtDednCur).HasDefaultValueSql("0");

            entity.Property(e => e.AmtDednHol).HasDefaultValueSql("0");

            entity.Property(e => e.AmtPercCur).HasDefaultValueSql("0");

            entity.Property(e => e.AmtPercHol).HasDefaultValueSql("0");

            entity.Property(e => e.AttachCf)
                .HasColumnName("AttachCF")
                .HasDefaultValueSql("0");

            entity.Property(e => e.AttachCfcur)
                .HasColumnName("AttachCFCur")
                .HasDefaultValueSql("0");

            entity.Property(e => e.AttachEarnsCur).HasDefaultValueSql("0");

            entity.Property(e => e.AttachEarnsHol).HasDefaultValueSql("0");

            // Key columns with a zero default: a key part still at 0 is treated as unset and
            // omitted from the insert, so the database supplies 0 in its place.
            entity.Property(e => e.AttachReference).HasDefaultValueSql("0");

            entity.Property(e => e.CalcPriority).HasDefaultValueSql("0");

            entity.Property(e => e.CourtReference).HasMaxLength(30);

            entity.Property(e => e.Instance).HasDefaultValueSql("0");

            entity.Property(e => e.NormalDeduction).HasDefaultValueSql("0");

            entity.Property(e => e.PercentageSign).HasMaxLength(2);

            entity.Property(e => e.PredTotalAmt).HasDefaultValueSql("0");

            entity.Property(e => e.ProtdEarns).HasDefaultValueSql("0");

            entity.Property(e => e.ProtdEarnsCf)
                .HasColumnName("ProtdEarnsCF")
                .HasDefaultValueSql("0");

            entity.Property(e => e.ProtdEarnsCfcur)
                .HasColumnName("ProtdEarnsCFCur")
                .HasDefaultValueSql("0");

            entity.Property(e => e.ProtdEarnsCur).HasDefaultValueSql("0");

            entity.Property(e => e.ProtdEarnsHol).HasDefaultValueSql("0");

            entity.Property(e => e.Reference).HasDefaultValueSql("0");

            entity.Property(e => e.TotalAmtDedn).HasDefaultValueSql("0");

            entity.Property(e => e.TotalAttachEarns).HasDefaultValueSql("0");

            entity.Property(e => e.TotalDeductedTd)
                .HasColumnName("TotalDeductedTD")
                .HasDefaultValueSql("0");

            entity.Property(e => e.TotalProtdEarns).HasDefaultValueSql("0");

            // Links each attachment to its attachment type through AttachReference. ClientSetNull
            // creates the database constraint without a cascade action, so the database does not
            // remove attachments when their type is deleted.
            entity.HasOne(d => d.AttachReferenceNavigation)
                .WithMany(p => p.SgtblEmployeeAttachment)
                .HasForeignKey(d => d.AttachReference)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("sgtbl_AttachmentTypesgtbl_EmployeeAttachment");

            // No delete behaviour is stated, and Reference is a non-nullable int, so the
            // relationship is required. For required relationships EF Core defaults to cascade
            // delete: removing an employee's details row also removes that employee's attachments.
            entity.HasOne(d => d.ReferenceNavigation)
                .WithMany(p => p.SgtblEmployeeAttachment)
                .HasForeignKey(d => d.Reference)
                .HasConstraintName("{1140FDD4-5639-444A-BEC9-51EE36D02E9C}");
        }
    }
}
