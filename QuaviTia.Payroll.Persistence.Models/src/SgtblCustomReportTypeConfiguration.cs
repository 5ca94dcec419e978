/*
 * Maps the SgtblCustomReport entity onto the sgtbl_CustomReport table for Entity Framework Core.
 * It names the table, sets a key and a unique index on Reference, and limits Description. The rest
 * gives every numbered AttTypeRef, DedTypeRef, LoanTypeRef and PayTypeRef column, and Reference
 * itself, a database default of 0. The calls in Configure only describe the model, so their order
 * does not affect the result.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace QuaviTia.Payroll.Persistence.Models
{
    /// <summary>
    /// Plugs into EF Core model building through IEntityTypeConfiguration, so Configure runs only
    /// once this class is registered with a model builder. It is internal, so only code in the same
    /// assembly can create and register it directly.
    /// </summary>
    internal class SgtblCustomReportTypeConfiguration : IEntityTypeConfiguration<SgtblCustomReport>
    {
        /// <summary>
        /// Each fluent call adds to the metadata for one property or for the table. Calling it
        /// twice for the same property keeps the later setting, so a duplicate line further down
        /// would silently override an earlier one.
        /// </summary>
        public void Configure(EntityTypeBuilder<SgtblCustomReport> entity)
        {
            // The table name is given explicitly. Renaming the entity class therefore leaves the
            // mapping on the same table, while changing this string points every query at a
            // different table.
            entity.ToTable("sgtbl_CustomReport");

            // Reference alone forms the key, and the key constraint is named "PrimaryKey".
            // Migrations use that name when they create or drop the constraint, so changing it
            // alters the generated schema.
            entity.HasKey(e => e.Reference)
                .HasName("PrimaryKey");

            // A second, separately named unique index on the same Reference column. Generated
            // schema includes it alongside the key constraint, and removing this call drops that
            // index.
            entity.HasIndex(e => e.Reference)
                .HasName("Reference")
                .IsUnique();

            // Required makes the column non-nullable, and the maximum length of 30 shapes the
            // column type that migrations generate. A longer value is rejected by the database
            // when saved, not by this configuration.
            entity.Property(e => e.Description)
                .IsRequired()
                .HasMaxLength(30);

            // With a SQL default, EF treats Reference as generated on add. A new entity whose
            // Reference is still at its CLR default is inserted without that column, and the row
            // gets 0 from the database. A second such insert would then collide on both the key
            // and the unique index, so callers need to set Reference themselves.
            entity.Property(e => e.Reference).HasDefaultValueSql("0");

            // AttTypeRef1 through AttTypeRef14 follow. They are listed in text order (1, 10 to 14,
            // then 2 to 9), which has no effect on the model. As with Reference, a value left at
            // its CLR default is left out of the INSERT, and the column takes 0 from the database.
            entity.Property(e => e.AttTypeRef1).HasDefaultValueSql("0");

            entity.Property(e => e.AttTypeRef10).HasDefaultValueSql("0");

            entity.Property(e => e.AttTypeRef11).HasDefaultValueSql("0");

            entity.Property(e => e.AttTypeRef12).HasDefaultValueSql("0");

            entity.Property(e => e.AttTypeRef13).HasDefaultValueSql("0");

            entity.Property(e => e.AttTypeRef14).HasDefaultValueSql("0");

            entity.Property(e => e.AttTypeRef2).HasDefaultValueSql("0");

            entity.Property(e => e.AttTypeRef3).HasDefaultValueSql("0");

            entity.Property(e => e.AttTypeRef4).HasDefaultValueSql("0");

            entity.Property(e => e.AttTypeRef5).HasDefaultValueSql("0");

            entity.Property(e => e.AttTypeRef6).HasDefaultValueSql("0");

            entity.Property(e => e.AttTypeRef7).HasDefaultValueSql("0");

            entity.Property(e => e.AttTypeRef8).HasDefaultValueSql("0");

            entity.Property(e => e.AttTypeRef9).HasDefaultValueSql("0");

            // DedTypeRef1 through DedTypeRef49, in the same text order. For example, DedTypeRef2
            // comes after DedTypeRef19, so look by text order when checking whether a number is
            // already configured.
            entity.Property(e => e.DedTypeRef1).HasDefaultValueSql("0");

            entity.Property(e => e.DedTypeRef10).HasDefaultValueSql("0");

            entity.Property(e => e.DedTypeRef11).HasDefaultValueSql("0");

            entity.Property(e => e.DedTypeRef12).HasDefaultValueSql("0");

            entity.Property(e => e.DedTypeRef13).HasDefaultValueSql("0");

            entity.Property(e => e.DedTypeRef14).HasDefaultValueSql("0");

            entity.Property(e => e.DedTypeRef15).HasDefaultValueSql("0");

            entity.Property(e => e.DedTypeRef16).HasDefaultValueSql("0");

            entity.Property(e => e.DedTypeRef17).HasDefaultValueSql("0");

            entity.Property(e => e.DedTypeRef18).HasDefaultValueSql("0");

            entity.Property(e => e.DedTypeRef19).HasDefaultValueSql("0");

            entity.Property(e => e.DedTypeRef2).HasDefaultValueSql("0");

            entity.Property(e => e.DedTypeRef20).HasDefaultValueSql("0");

            entity.Property(e => e.DedTypeRef21).HasDefaultValueSql("0");

            entity.Property(e => e.DedTypeRef22).HasDefaultValueSql("0");

            entity.Property(e => e.DedTypeRef23).HasDefaultValueSql("0");

            entity.Property(e => e.DedTypeRef24).HasDefaultValueSql("0");

            entity.Property(e => e.DedTypeRef25).HasDefaultValueSql("0");

            entity.Property(e => e.DedTypeRef26).HasDefaultValueSql("0");

            entity.Property(e => e.DedTypeRef27).HasDefaultValueSql("0");

            entity.Property(e => e.DedTypeRef28).HasDefaultValueSql("0");

            entity.Property(e => e.DedTypeRef29).HasDefaultValueSql("0");

            entity.Property(e => e.DedTypeRef3).HasDefaultValueSql("0");

            entity.Property(e => e.DedTypeRef30).HasDefaultValueSql("0");

            entity.Property(e => e.DedTypeRef31).HasDefaultValueSql("0");

            entity.Property(e => e.DedTypeRef32).HasDefaultValueSql("0");

            entity.Property(e => e.DedTypeRef33).HasDefaultValueSql("0");

            entity.Property(e => e.DedTypeRef34).HasDefaultValueSql("0");

            entity.Property(e => e.DedTypeRef35).HasDefaultValueSql("0");

            entity.Property(e => e.DedTypeRef36).HasDefaultValueSql("0");

            entity.Property(e => e.DedTypeRef37).HasDefaultValueSql("0");

            entity.Property(e => e.DedTypeRef38).HasDefaultValueSql("0");

            entity.Property(e => e.DedTypeRef39).HasDefaultValueSql("0");

            entity.Property(e => e.DedTypeRef4).HasDefaultValueSql("0");

            entity.Property(e => e.DedTypeRef40).HasDefaultValueSql("0");

            entity.Property(e => e.DedTypeRef41).HasDefaultValueSql("0");

            entity.Property(e => e.DedTypeRef42).HasDefaultValueSql("0");

            entity.Property(e => e.DedTypeRef43).HasDefaultValueSql("0");

            entity.Property(e => e.DedTypeRef44).HasDefaultValueSql("0");

            entity.Property(e => e.DedTypeRef45).HasDefaultValueSql("0");

            entity.Property(e => e.DedTypeRef46).HasDefaultValueSql("0");

            entity.Property(e => e.DedTypeRef47).HasDefaultValueSql("0");

            entity.Property(e => e.DedTypeRef48).HasDefaultValueSql("0");

            entity.Property(e => e.DedTypeRef49).HasDefaultValueSql("0");

            entity.Property(e => e.DedTypeRef5).HasDefaultValueSql("0");

            entity.Property(e => e.DedTypeRef6).HasDefaultValueSql("0");

            entity.Property(e => e.DedTypeRef7).HasDefaultValueSql("0");

            entity.Property(e => e.DedTypeRef8).HasDefaultValueSql("0");

            entity.Property(e => e.DedTypeRef9).HasDefaultValueSql("0");

            // LoanTypeRef1 through LoanTypeRef10 follow, with LoanTypeRef10 placed second. Each
            // gets the same 0 default and the same insert behaviour as the other slot groups.
            entity.Property(e => e.LoanTypeRef1).HasDefaultValueSql("0");

            entity.Property(e => e.LoanTypeRef10).HasDefaultValueSql("0");

            entity.Property(e => e.LoanTypeRef2).HasDefaultValueSql("0");

            entity.Property(e => e.LoanTypeRef3).HasDefaultValueSql("0");

            entity.Property(e => e.LoanTypeRef4).HasDefaultValueSql("0");

            entity.Property(e => e.LoanTypeRef5).HasDefaultValueSql("0");

            entity.Property(e => e.LoanTypeRef6).HasDefaultValueSql("0");

            entity.Property(e => e.LoanTypeRef7).HasDefaultValueSql("0");

            entity.Property(e => e.LoanTypeRef8).HasDefaultValueSql("0");

            entity.Property(e => e.LoanTypeRef9).HasDefaultValueSql("0");

            // PayTypeRef1 through PayTypeRef49, again in text order and with the 0 default. This
            // group has as many slots as the DedTypeRef group, while AttTypeRef has 14 and
            // LoanTypeRef has 10.
            entity.Property(e => e.PayTypeRef1).HasDefaultValueSql("0");

            entity.Property(e => e.PayTypeRef10).HasDefaultValueSql("0");

            entity.Property(e => e.PayTypeRef11).HasDefaultValueSql("0");

            entity.Property(e => e.PayTypeRef12).HasDefaultValueSql("0");

            entity.Property(e => e.PayTypeRef13).HasDefaultValueSql("0");

            entity.Property(e => e.PayTypeRef14).HasDefaultValueSql("0");

            entity.Property(e => e.PayTypeRef15).HasDefaultValueSql("0");

            entity.Property(e => e.PayTypeRef16).HasDefaultValueSql("0");

            entity.Property(e => e.PayTypeRef17).HasDefaultValueSql("0");

            entity.Property(e => e.PayTypeRef18).HasDefaultValueSql("0");

            entity.Property(e => e.PayTypeRef19).HasDefaultValueSql("0");

            entity.Property(e => e.PayTypeRef2).HasDefaultValueSql("0");

            entity.Property(e => e.PayTypeRef20).HasDefaultValueSql("0");

            entity.Property(e => e.PayTypeRef21).HasDefaultValueSql("0");

            entity.Property(e => e.PayTypeRef22).HasDefaultValueSql("0");

            entity.Property(e => e.PayTypeRef23).HasDefaultValueSql("0");

            entity.Property(e => e.PayTypeRef24).HasDefaultValueSql("0");

            entity.Property(e => e.PayTypeRef25).HasDefaultValueSql("0");

            entity.Property(e => e.PayTypeRef26).HasDefaultValueSql("0");

            entity.Property(e => e.PayTypeRef27).HasDefaultValueSql("0");

            entity.Property(e => e.PayTypeRef28).HasDefaultValueSql("0");

            entity.Property(e => e.PayTypeRef29).HasDefaultValueSql("0");

            entity.Property(e => e.PayTypeRef3).HasDefaultValueSql("0");

            entity.Property(e => e.PayTypeRef30).HasDefaultValueSql("0");

            entity.Property(e => e.PayTypeRef31).HasDefaultValueSql("0");

            entity.Property(e => e.PayTypeRef32).HasDefaultValueSql("0");

            entity.Property(e => e.PayTypeRef33).HasDefaultValueSql("0");

            entity.Property(e => e.PayTypeRef34).HasDefaultValueSql("0");

            entity.Property(e => e.PayTypeRef35).HasDefaultValueSql("0");

            entity.Property(e => e.PayTypeRef36).HasDefaultValueSql("0");

            entity.Property(e => e.PayTypeRef37).HasDefaultValueSql("0");

            entity.Property(e => e.PayTypeRef38).HasDefaultValueSql("0");

            entity.Property(e => e.PayTypeRef39).HasDefaultValueSql("0");

            entity.Property(e => e.PayTypeRef4).HasDefaultValueSql("0");

            entity.Property(e => e.PayTypeRef40).HasDefaultValueSql("0");

            entity.Property(e => e.PayTypeRef41).HasDefaultValueSql("0");

            entity.Property(e => e.PayTypeRef42).HasDefaultValueSql("0");

            entity.Property(e => e.PayTypeRef43).HasDefaultValueSql("0");

            entity.Property(e => e.PayTypeRef44).HasDefaultValueSql("0");

            entity.Property(e => e.PayTypeRef45).HasDefaultValueSql("0");

            entity.Property(e => e.PayTypeRef46).HasDefaultValueSql("0");

            entity.Property(e => e.PayTypeRef47).HasDefaultValueSql("0");

            entity.Property(e => e.PayTypeRef48).HasDefaultValueSql("0");

            entity.Property(e => e.PayTypeRef49).HasDefaultValueSql("0");

            entity.Property(e => e.PayTypeRef5).HasDefaultValueSql("0");

            entity.Property(e => e.PayTypeRef6).HasDefaultValueSql("0");

            entity.Property(e => e.PayTypeRef7).HasDefaultValueSql("0");

            entity.Property(e => e.PayTypeRef8).HasDefaultValueSql("0");

            // Last slot in the list. A new numbered property added to the entity gets no database
            // default unless a matching line is added here, so inserts that leave it unset would
            // send the CLR value instead of relying on 0.
            entity.Property(e => e.PayTypeRef9).HasDefaultValueSql("0");
        }
    }
}
