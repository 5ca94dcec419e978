/*
 * Fluent mapping for SgtblAdhocReport. It restates the table and column names, declares two named
 * indexes, types the flag columns as bit, caps every text column at 255 characters and gives the
 * numeric columns a SQL default of 0. Each call only records metadata on the builder, and nothing
 * reaches the database until a context or migration uses the model.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace QuaviTia.Payroll.Persistence.Models
{
    internal class SgtblAdhocReportTypeConfiguration
        : IEntityTypeConfiguration<SgtblAdhocReport>
    {
        public void Configure(EntityTypeBuilder<SgtblAdhocReport> entity)
        {
            entity.ToTable("sgtbl_AdhocReport");

            // Adds a unique index on Id, which is already the key, and names that index ID in the
            // database.
            entity.HasIndex(e => e.Id)
                .HasName("ID")
                .IsUnique();

            // This index on UserId is not unique, so many reports may share one user.
            entity.HasIndex(e => e.UserId)
                .HasName("UserID");

            entity.Property(e => e.Id).HasColumnName("ID");

            entity.Property(e => e.Bool1)
                .HasColumnName("BOOL1")
                .HasColumnType("bit");

            entity.Property(e => e.Bool2)
                .HasColumnName("BOOL2")
                .HasColumnType("bit");

            entity.Property(e => e.Bool3)
                .HasColumnName("BOOL3")
                .HasColumnType("bit");

            entity.Property(e => e.Bool4)
                .HasColumnName("BOOL4")
                .HasColumnType("bit");

            entity.Property(e => e.Bool5)
                .HasColumnName("BOOL5")
                .HasColumnType("bit");

            entity.Property(e => e.Bool6)
                .HasColumnName("BOOL6")
                .HasColumnType("bit");

            entity.Property(e => e.Bool7)
                .HasColumnName("BOOL7")
                .HasColumnType("bit");

            // With a default configured, EF Core leaves a property that still holds its CLR
            // default out of the INSERT. A new row saved with Reference null therefore takes 0
            // from the database rather than NULL; the same applies to UserId and Value1 to Value8
            // below.
            entity.Property(e => e.Reference).HasDefaultValueSql("0");

            // Each Text column is limited to 255 characters, which also sets the column size in
            // generated migrations.
            entity.Property(e => e.Text1).HasMaxLength(255);

            entity.Property(e => e.Text2).HasMaxLength(255);

            entity.Property(e => e.Text3).HasMaxLength(255);

            entity.Property(e => e.Text4).HasMaxLength(255);

            entity.Property(e => e.Text5).HasMaxLength(255);

            entity.Property(e => e.Text6).HasMaxLength(255);

            entity.Property(e => e.Text7).HasMaxLength(255);

            entity.Property(e => e.Text8).HasMaxLength(255);

            entity.Property(e => e.Text9).HasMaxLength(255);

            entity.Property(e => e.Text10).HasMaxLength(255);

            entity.Property(e => e.UserId)
                .HasColumnName("UserID")
                .HasDefaultValueSql("0");

            entity.Property(e => e.Value1).HasDefaultValueSql("0");

            entity.Property(e => e.Value2).HasDefaultValueSql("0");

            entity.Property(e => e.Value3).HasDefaultValueSql("0");

            entity.Property(e => e.Value4).HasDefaultValueSql("0");

            entity.Property(e => e.Value5).HasDefaultValueSql("0");

            entity.Property(e => e.Value6).HasDefaultValueSql("0");

            entity.Property(e => e.Value7).HasDefaultValueSql("0");

            entity.Property(e => e.Value8).HasDefaultValueSql("0");

        }
    }
}
