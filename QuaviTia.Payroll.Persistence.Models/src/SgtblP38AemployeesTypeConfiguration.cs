/*
 * Configures the P38A employees entity for EF Core: one row per Reference and end of tax year. The
 * row holds name, address and NI number text columns, NumberOfSubmissions, P38ASectionID and
 * TotalPay with a database default of 0, and a mailbox flag.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace QuaviTia.Payroll.Persistence.Models
{
    internal class SgtblP38AemployeesTypeConfiguration : IEntityTypeConfiguration<SgtblP38Aemployees>
    {
        public void Configure(EntityTypeBuilder<SgtblP38Aemployees> entity)
        {
			entity.ToTable("sgtbl_P38AEmployees");

	        // The composite key lets one Reference appear once per tax-year end. The indexes below
	        // cover each key column on its own, plus two other lookup columns.
	        entity.HasKey(e => new { e.Reference, e.EndOfTaxYear })
		        .HasName("PrimaryKey");

	        entity.HasIndex(e => e.EndOfTaxYear)
		        .HasName("EndOfTaxYear");

	        entity.HasIndex(e => e.P38AsectionId)
		        .HasName("P38ASectionID");

	        entity.HasIndex(e => e.Reference)
		        .HasName("Reference");

	        entity.HasIndex(e => e.WorkEndDate)
		        .HasName("WorkEndDate");

	        entity.Property(e => e.Reference).HasDefaultValueSql("0");

	        entity.Property(e => e.Forename).HasMaxLength(50);

	        entity.Property(e => e.Surname).HasMaxLength(50);

	        entity.Property(e => e.Address1).HasMaxLength(50);

	        entity.Property(e => e.Address2).HasMaxLength(50);

	        entity.Property(e => e.Address3).HasMaxLength(50);

	        entity.Property(e => e.Address4).HasMaxLength(50);

	        entity.Property(e => e.Address5).HasMaxLength(50);

	        // NINumber holds at most 9 characters and is not marked required.
	        entity.Property(e => e.Ninumber)
		        .HasColumnName("NINumber")
		        .HasMaxLength(9);

	        entity.Property(e => e.EmployedAs).HasMaxLength(50);

	        entity.Property(e => e.NumberOfSubmissions).HasDefaultValueSql("0");

	        entity.Property(e => e.P38AsectionId)
		        .HasColumnName("P38ASectionID")
		        .HasDefaultValueSql("0");

	        entity.Property(e => e.TotalPay).HasDefaultValueSql("0");

	        // A required bit column whose database default is written as the literal Yes rather
	        // than 1.
	        entity.Property(e => e.ViewInP38Amailbox)
		        .IsRequired()
		        .HasColumnName("ViewInP38AMailbox")
		        .HasColumnType("bit")
		        .HasDefaultValueSql("Yes");
        }
    }
}
