/*
 * Configures the NLink settings entity for EF Core: column names, text lengths, bit flags, four
 * named indexes and database defaults. Category, nominal code, cost centre and department are
 * stored as text, and each B-prefixed property maps to a bit column whose name starts with a
 * lower-case b. No HasKey call is made, so the key comes from EF Core's convention.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace QuaviTia.Payroll.Persistence.Models
{
    internal class SgtblNlinkSettingsTypeConfiguration : IEntityTypeConfiguration<SgtblNlinkSettings>
    {
        public void Configure(EntityTypeBuilder<SgtblNlinkSettings> entity)
        {
	        entity.ToTable("sgtbl_NLinkSettings");

	        // An index name need not match its property: the index on Category is named Reference,
	        // and the one on CostCentreReference is named DepartmentRef1.
	        entity.HasIndex(e => e.Category)
		        .HasName("Reference");

	        entity.HasIndex(e => e.CostCentreReference)
		        .HasName("DepartmentRef1");

	        entity.HasIndex(e => e.DepartmentRef)
		        .HasName("DepartmentRef");

	        entity.HasIndex(e => e.NominalCode)
		        .HasName("NominalCode");

	        // By EF Core convention a property named Id becomes the key; this call only sets its
	        // column name to ID.
	        entity.Property(e => e.Id)
		        .HasColumnName("ID");

	        entity.Property(e => e.Category).HasMaxLength(35);

	        entity.Property(e => e.BGlobal)
		        .HasColumnName("bGlobal")
		        .HasColumnType("bit");

	        entity.Property(e => e.BBalanceSheet)
		        .HasColumnName("bBalanceSheet")
		        .HasColumnType("bit");

	        entity.Property(e => e.BProfitLoss)
		        .HasColumnName("bProfitLoss")
		        .HasColumnType("bit");

	        entity.Property(e => e.BDepartmental)
		        .HasColumnName("bDepartmental")
		        .HasColumnType("bit");

	        entity.Property(e => e.NominalCode).HasMaxLength(8);

	        entity.Property(e => e.CostCentre).HasMaxLength(5);

	        entity.Property(e => e.Department).HasMaxLength(5);

	        entity.Property(e => e.BPayment)
		        .HasColumnName("bPayment")
		        .HasColumnType("bit");

	        entity.Property(e => e.BDeduction)
		        .HasColumnName("bDeduction")
		        .HasColumnType("bit");

	        entity.Property(e => e.BCostCentre)
		        .HasColumnName("bCostCentre")
		        .HasColumnType("bit");

	        entity.Property(e => e.BPension)
		        .HasColumnName("bPension")
		        .HasColumnType("bit");

	        entity.Property(e => e.BErsNi)
		        .HasColumnName("bErsNI")
		        .HasColumnType("bit");

	        entity.Property(e => e.BLoan)
		        .HasColumnName("bLoan")
		        .HasColumnType("bit");

	        entity.Property(e => e.BAttachment)
		        .HasColumnName("bAttachment")
		        .HasColumnType("bit");

	        // These four columns take 0 from the database whenever EF Core treats them as unset.
	        entity.Property(e => e.CategoryIndex).HasDefaultValueSql("0");

	        entity.Property(e => e.CostCentreReference).HasDefaultValueSql("0");

	        entity.Property(e => e.DepartmentRef).HasDefaultValueSql("0");

	        entity.Property(e => e.OverrideRef).HasDefaultValueSql("0");
        }
    }
}
