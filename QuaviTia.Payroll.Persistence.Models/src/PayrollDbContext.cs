/*
 * Maps payroll entity classes onto existing sgtbl_ tables through Entity Framework Core fluent
 * configuration, fixing table and column names, key and index names, text lengths, database
 * default values and foreign-key relationships. Each class implements IEntityTypeConfiguration for
 * one entity, and its Configure method runs when the configuration is applied to a model builder.
 * The classes share no state. Relationships that point at entities configured in another class,
 * such as rates to bands and categories, are resolved by EF Core once the whole model is built.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace QuaviTia.Payroll.Persistence.Models
{
    internal class SgtblLoanHistoryTypeConfiguration : IEntityTypeConfiguration<SgtblLoanHistory>
    {
        public void Configure(EntityTypeBuilder<SgtblLoanHistory> entity)
        {
            entity.ToTable("sgtbl_LoanHistory");

            // Composite key, so one HistoryRef can have several rows told apart by Instance. The
            // constraint name "PrimaryKey" is reused by every table in this file and only affects
            // generated schema.
            entity.HasKey(e => new { e.HistoryRef, e.Instance })
                .HasName("PrimaryKey");

            // This index shares its name with the foreign-key constraint set up at the end of this
            // method, matching the existing database naming.
            entity.HasIndex(e => e.HistoryRef)
                .HasName("sgtbl_UpdateStatussgtbl_LoanHistory");

            entity.HasIndex(e => e.ProcessDate)
                .HasName("ProcessDate");

            entity.HasIndex(e => e.Reference)
                .HasName("Reference");

            entity.Property(e => e.HistoryRef).HasMaxLength(50);

            entity.Property(e => e.Description).HasMaxLength(30);

            // HasDefaultValueSql marks the property as generated on add, so EF leaves the column
            // out of the INSERT when the property still holds its CLR default and the database
            // default applies instead. The same holds for every other property given a SQL default
            // below.
            entity.Property(e => e.Instance).HasDefaultValueSql("0");

            entity.Property(e => e.AmtPaidCur).HasDefaultValueSql("0");

            entity.Property(e => e.AmtPaidHol).HasDefaultValueSql("0");

            entity.Property(e => e.BalanceBf)
                .HasColumnName("BalanceBF")
                .HasDefaultValueSql("0");

            entity.Property(e => e.BalanceCf)
                .HasColumnName("BalanceCF")
                .HasDefaultValueSql("0");

            entity.Property(e => e.LoanReference).HasDefaultValueSql("0");

            entity.Property(e => e.Reference).HasDefaultValueSql("0");

            entity.Property(e => e.Status).HasDefaultValueSql("0");

            // HasPrincipalKey makes the relationship target HistoryRef on the principal rather
            // than its primary key, so EF treats that column as an alternate key that must be
            // unique. No OnDelete is given, so EF's convention decides delete behaviour from
            // whether the foreign key is required.
            entity.HasOne(d => d.HistoryRefNavigation)
                .WithMany(p => p.SgtblLoanHistory)
                .HasPrincipalKey(p => p.HistoryRef)
                .HasForeignKey(d => d.HistoryRef)
                .HasConstraintName("sgtbl_UpdateStatussgtbl_LoanHistory");
        }
    }

    internal class SgtblLoanTypeTypeConfiguration : IEntityTypeConfiguration<SgtblLoanType>
    {
        public void Configure(EntityTypeBuilder<SgtblLoanType> entity)
        {
            entity.ToTable("sgtbl_LoanType");

            // A single-column key; the default of 0 on the next properties lets the database fill
            // Reference when EF omits it.
            entity.HasKey(e => e.Reference)
                .HasName("PrimaryKey");

            entity.Property(e => e.Description).HasMaxLength(30);

            entity.Property(e => e.Reference).HasDefaultValueSql("0");

            entity.Property(e => e.Amount).HasDefaultValueSql("0");

            entity.Property(e => e.CustomReportOrder).HasDefaultValueSql("0");

            entity.Property(e => e.Ndr)
                .HasColumnName("NDR")
                .HasDefaultValueSql("0");

            // Unlike most flags here, this bit column has no database default, so inserts always
            // carry the value from the entity.
            entity.Property(e => e.TransferP11d)
                .HasColumnName("TransferP11D")
                .HasColumnType("bit");
        }
    }

    internal class SgtblMailItemsTypeConfiguration : IEntityTypeConfiguration<SgtblMailItems>
    {
        public void Configure(EntityTypeBuilder<SgtblMailItems> entity)
        {
            entity.ToTable("sgtbl_MailItems");

            // A mail item may appear once per form category; the separate index below covers
            // lookups by MailItemId alone.
            entity.HasKey(e => new { e.MailItemId, e.FormCategory })
                .HasName("PrimaryKey");

            entity.HasIndex(e => e.MailItemId)
                .HasName("MailItemID");

            entity.Property(e => e.MailItemId)
                .HasColumnName("MailItemID")
                .HasDefaultValueSql("0");

            entity.Property(e => e.FormCategory).HasDefaultValueSql("0");

            entity.Property(e => e.State).HasDefaultValueSql("0");

            entity.Property(e => e.Subject).HasMaxLength(150);
        }
    }

    internal class SgtblMinimumWageTypeConfiguration : IEntityTypeConfiguration<SgtblMinimumWage>
    {
        public void Configure(EntityTypeBuilder<SgtblMinimumWage> entity)
        {
            entity.ToTable("sgtbl_MinimumWage");

            entity.HasKey(e => e.MinimumWageReference)
                .HasName("PrimaryKey");

            // A unique index on the same column as the primary key, kept under its own name
            // alongside the key constraint.
            entity.HasIndex(e => e.MinimumWageReference)
                .HasName("MinimumWageReference")
                .IsUnique();

            entity.HasIndex(e => e.SequenceId)
                .HasName("SequenceID");

            entity.Property(e => e.MinimumWageReference).HasDefaultValueSql("0");

            // IsRequired makes the column NOT NULL even if the CLR property is nullable, and the
            // default of 0 covers inserts that omit it.
            entity.Property(e => e.ApprenticeRate)
                .IsRequired()
                .HasColumnType("bit")
                .HasDefaultValueSql("0");

            entity.Property(e => e.BandFrom).HasDefaultValueSql("0");

            entity.Property(e => e.BandTo).HasDefaultValueSql("0");

            entity.Property(e => e.Bandwidth).HasDefaultValueSql("0");

            entity.Property(e => e.HourlyRate).HasDefaultValueSql("0");

            entity.Property(e => e.SequenceId)
                .HasColumnName("SequenceID")
                .HasDefaultValueSql("0");
        }
    }

    internal class SgtblNatInsBandTypeConfiguration : IEntityTypeConfiguration<SgtblNatInsBand>
    {
        public void Configure(EntityTypeBuilder<SgtblNatInsBand> entity)
        {
            entity.ToTable("sgtbl_NatInsBand");

            // A band is identified by the date it becomes valid plus its index, so each validity
            // period holds its own ordered set of bands. Rates reference this pair as their
            // foreign key.
            entity.HasKey(e => new { e.ValidFrom, e.BandIndex })
                .HasName("PrimaryKey");

            entity.HasIndex(e => e.BandIndex)
                .HasName("BandIndex");

            entity.HasIndex(e => e.EndOfTaxYear)
                .HasName("EndOfTaxYear");

            entity.HasIndex(e => e.SequenceId)
                .HasName("SequenceID");

            entity.HasIndex(e => e.ValidFrom)
                .HasName("ValidFrom");

            // Required and limited to 71 characters, so saving a null or longer description fails
            // at the database.
            entity.Property(e => e.BandDescription)
                .IsRequired()
                .HasMaxLength(71);

            entity.Property(e => e.BandIndex).HasDefaultValueSql("0");

            entity.Property(e => e.BandFrom).HasDefaultValueSql("0");

            entity.Property(e => e.BandTo).HasDefaultValueSql("0");

            entity.Property(e => e.BandWidth).HasDefaultValueSql("0");

            entity.Property(e => e.SequenceId)
                .HasColumnName("SequenceID")
                .HasDefaultValueSql("0");
        }
    }

    internal class SgtblNatInsCategoryTypeConfiguration : IEntityTypeConfiguration<SgtblNatInsCategory>
    {
        public void Configure(EntityTypeBuilder<SgtblNatInsCategory> entity)
        {
            entity.ToTable("sgtbl_NatInsCategory");

            entity.HasKey(e => e.NicatReference)
                .HasName("PrimaryKey");

            // NicatReference is the key, but this unique index also stops two rows from sharing
            // the same category code.
            entity.HasIndex(e => e.Nicategory)
                .HasName("NICategory")
                .IsUnique();

            entity.Property(e => e.NicatReference)
                .HasColumnName("NICatReference")
                .HasDefaultValueSql("0");

            entity.Property(e => e.Nicategory)
                .IsRequired()
                .HasColumnName("NICategory")
                .HasMaxLength(50);

            entity.Property(e => e.CategoryDescription).HasMaxLength(70);

            // One-character required columns such as this and NIDisplayLetter hold exactly one
            // letter or are empty, never null.
            entity.Property(e => e.CompareCat)
                .IsRequired()
                .HasMaxLength(1);

            entity.Property(e => e.Comp)
                .HasColumnName("COMP")
                .HasColumnType("bit");

            entity.Property(e => e.Cosr)
                .HasColumnName("COSR")
                .HasColumnType("bit");

            // The default text is placed verbatim into the column's DEFAULT clause rather than
            // being converted from a CLR value.
            entity.Property(e => e.ConOutFlag)
                .IsRequired()
                .HasColumnType("bit")
                .HasDefaultValueSql("No");

            entity.Property(e => e.NidisplayLetter)
                .IsRequired()
                .HasColumnName("NIDisplayLetter")
                .HasMaxLength(1);
        }
    }

    internal class SgtblNatInsRateTypeConfiguration : IEntityTypeConfiguration<SgtblNatInsRate>
    {
        public void Configure(EntityTypeBuilder<SgtblNatInsRate> entity)
        {
            entity.ToTable("sgtbl_NatInsRate");

            // One rate row per band, per NI category, per validity start date.
            entity.HasKey(e => new { e.ValidFrom, e.BandIndex, e.NicatReference })
                .HasName("PrimaryKey");

            entity.HasIndex(e => e.BandIndex)
                .HasName("BandIndex");

            entity.HasIndex(e => e.EndOfTaxYear)
                .HasName("EndOfTaxYear");

            entity.HasIndex(e => e.NicatReference)
                .HasName("NICatReference");

            entity.HasIndex(e => e.SequenceId)
                .HasName("SequenceID");

            entity.HasIndex(e => e.ValidFrom)
                .HasName("ValidFrom");

            // Composite index covering the band foreign key, named to match that constraint.
            entity.HasIndex(e => new { e.ValidFrom, e.BandIndex })
                .HasName("sgtbl_NatInsBandsgtbl_NatInsRate");

            entity.Property(e => e.BandIndex).HasDefaultValueSql("0");

            entity.Property(e => e.NicatReference)
                .HasColumnName("NICatReference")
                .HasDefaultValueSql("0");

            entity.Property(e => e.EmployeeRate).HasDefaultValueSql("0");

            entity.Property(e => e.EmployerRate).HasDefaultValueSql("0");

            entity.Property(e => e.SequenceId)
                .HasColumnName("SequenceID")
                .HasDefaultValueSql("0");

            // ClientSetNull means EF nulls the foreign key of tracked rates in memory when their
            // category is deleted, while the database itself is not told to cascade. The
            // constraint name is kept exactly as given to match the existing schema.
            entity.HasOne(d => d.NicatReferenceNavigation)
                .WithMany(p => p.SgtblNatInsRate)
                .HasForeignKey(d => d.NicatReference)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("{D0CD38B7-8DE3-47A9-B95D-6FB293A66001}");

            // The composite foreign key lists ValidFrom then BandIndex, the same order as the
            // band's primary key, so each rate points at exactly one band row.
            entity.HasOne(d => d.SgtblNatInsBand)
                .WithMany(p => p.SgtblNatInsRate)
                .HasForeignKey(d => new { d.ValidFrom, d.BandIndex })
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("sgtbl_NatInsBandsgtbl_NatInsRate");
        }
    }

    internal class SgtblNationalHolidayTypeConfiguration : IEntityTypeConfiguration<SgtblNationalHoliday>
    {
        public void Configure(EntityTypeBuilder<SgtblNationalHoliday> entity)
        {
            entity.ToTable("sgtbl_NationalHoliday");

            // Six-part key, so the same date can be stored more than once with different
            // combinations of region flags, for example once for England and Wales and again for
            // Scotland.
            entity.HasKey(e => new { e.HolidayDate, e.England, e.Wales, e.Scotland, e.NorthernIreland, e.Custom })
                .HasName("PrimaryKey");

            entity.HasIndex(e => e.HolidayDate)
                .HasName("Date");

            entity.Property(e => e.Description).HasMaxLength(50);

            entity.Property(e => e.England)
                .HasColumnType("bit")
                .HasDefaultValueSql("0");

            entity.Property(e => e.Wales)
                .HasColumnType("bit")
                .HasDefaultValueSql("0");

            entity.Property(e => e.Scotland)
                .HasColumnType("bit")
                .HasDefaultValueSql("0");

            entity.Property(e => e.NorthernIreland)
                .HasColumnType("bit")
                .HasDefaultValueSql("0");

            // Custom defaults to 1 while the region flags default to 0, so a SQL insert that sets
            // no flags yields a custom holiday that applies to no listed region.
            entity.Property(e => e.Custom)
                .HasColumnType("bit")
                .HasDefaultValueSql("1");
        }
    }
}
