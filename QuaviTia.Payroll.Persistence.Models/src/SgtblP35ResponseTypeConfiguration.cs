/*
 * Configures the P35 response entity for EF Core, with one row per end of tax year. It sets column
 * names, text lengths and database defaults for the amounts, the question answers and the
 * declaration answer.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace QuaviTia.Payroll.Persistence.Models
{
    internal class SgtblP35ResponseTypeConfiguration : IEntityTypeConfiguration<SgtblP35Response>
    {
        public void Configure(EntityTypeBuilder<SgtblP35Response> entity)
        {
			entity.ToTable("sgtbl_P35_Response");

	        // EndOfTaxYear is both the primary key and a separately named unique index, so each
	        // tax-year end can appear at most once.
	        entity.HasKey(e => e.EndOfTaxYear)
		        .HasName("PrimaryKey");

	        entity.HasIndex(e => e.EndOfTaxYear)
		        .IsUnique()
		        .HasName("EndOfTaxYear");

	        // CISDeductions, NICHoliday, SubcontractorsTax and TaxFreeIncentives default to 0 in
	        // the database.
	        entity.Property(e => e.Cisdeductions)
		        .HasColumnName("CISDeductions")
		        .HasDefaultValueSql("0");

	        // The declaration answer and every question answer from Question1 to Question6B
	        // default to 2 rather than 0, so an answer that EF Core treats as unset is stored as
	        // 2.
	        entity.Property(e => e.Declaration1Ans).HasDefaultValueSql("2");

	        entity.Property(e => e.Nicholiday)
		        .HasColumnName("NICHoliday")
		        .HasDefaultValueSql("0");

	        entity.Property(e => e.Question1).HasDefaultValueSql("2");

	        entity.Property(e => e.Question2).HasDefaultValueSql("2");

	        entity.Property(e => e.Question3).HasDefaultValueSql("2");

	        entity.Property(e => e.Question4A).HasDefaultValueSql("2");

	        entity.Property(e => e.Question4B).HasDefaultValueSql("2");

	        entity.Property(e => e.Question5A).HasDefaultValueSql("2");

	        entity.Property(e => e.Question5B).HasDefaultValueSql("2");

	        entity.Property(e => e.Question6A).HasDefaultValueSql("2");

	        entity.Property(e => e.Question6B).HasDefaultValueSql("2");

	        // The declarations hold up to 50 characters and the question texts below up to 255
	        // characters, and none of these columns is marked required.
	        entity.Property(e => e.Declaration1).HasMaxLength(50);

	        entity.Property(e => e.Declaration2).HasMaxLength(50);

	        entity.Property(e => e.Declaration3).HasMaxLength(50);

	        entity.Property(e => e.Declaration4).HasMaxLength(50);

	        entity.Property(e => e.Question1Text).HasMaxLength(255);

	        entity.Property(e => e.Question2Text).HasMaxLength(255);

	        entity.Property(e => e.Question3Text).HasMaxLength(255);

	        entity.Property(e => e.Question4AText).HasMaxLength(255);

	        entity.Property(e => e.Question4BText).HasMaxLength(255);

	        entity.Property(e => e.Question5AText).HasMaxLength(255);

	        entity.Property(e => e.Question5BText).HasMaxLength(255);

	        entity.Property(e => e.Question6AText).HasMaxLength(255);

	        entity.Property(e => e.Question6BText).HasMaxLength(255);

	        entity.Property(e => e.SubcontractorsTax).HasDefaultValueSql("0");

	        entity.Property(e => e.TaxFreeIncentives).HasDefaultValueSql("0");
        }
    }
}
