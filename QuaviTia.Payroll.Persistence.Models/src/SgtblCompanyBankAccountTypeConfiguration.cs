/*
 * Maps the company bank account entity onto its table for EF Core. It sets the table name, two
 * indexes with fixed names, length limits on the text columns, column names that differ in casing
 * from their properties, and database-side defaults for the sort code and the EPS flag. EF Core
 * calls Configure while it builds the model.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace QuaviTia.Payroll.Persistence.Models;

internal class SgtblCompanyBankAccountTypeConfiguration : IEntityTypeConfiguration<SgtblCompanyBankAccount>
{
    public void Configure(EntityTypeBuilder<SgtblCompanyBankAccount> entity)
    {
        entity.ToTable("sgtbl_CompanyBankAccount");

        // Each index gets a fixed name in place of EF's generated one, so renaming the property
        // leaves the database index name unchanged.
        entity.HasIndex(e => e.BankPostcode)
            .HasName("BankPostcode");

        entity.HasIndex(e => e.SortCode)
            .HasName("yda_szSortCode");

        // When SortCode is null on insert, EF omits the column and the database evaluates this
        // default SQL.
        entity.Property(e => e.SortCode)
            .HasMaxLength(8)
            .HasDefaultValueSql("0-0-0");

        entity.Property(e => e.BankAcctNumber).HasMaxLength(8);

        entity.Property(e => e.BankAcctName).HasMaxLength(40);

        entity.Property(e => e.BldSocNumber).HasMaxLength(30);
        // The column names set here differ from the property names only in casing.
        entity.Property(e => e.Bacsreference)
            .HasMaxLength(30)
            .HasColumnName("BACSReference");

        entity.Property(e => e.BankName).HasMaxLength(30);

        entity.Property(e => e.BankAddress1).HasMaxLength(30);

        entity.Property(e => e.BankAddress2).HasMaxLength(30);

        entity.Property(e => e.BankAddress3).HasMaxLength(30);

        entity.Property(e => e.BankAddress4).HasMaxLength(30);

        entity.Property(e => e.BankAddress5).HasMaxLength(30);

        entity.Property(e => e.BankPostcode).HasMaxLength(8);

        entity.Property(e => e.BankTelephone).HasMaxLength(30);

        entity.Property(e => e.BankFax).HasMaxLength(30);

        entity.Property(e => e.AccountType).HasMaxLength(30);

        entity.Property(e => e.Email)
            .HasMaxLength(255)
            .HasColumnName("EMail");

        entity.Property(e => e.EbankComponent)
            .HasMaxLength(255)
            .HasColumnName("EBankComponent");

        entity.Property(e => e.Iban)
            .HasMaxLength(40)
            .HasColumnName("IBAN");

        entity.Property(e => e.Bic)
            .HasMaxLength(11)
            .HasColumnName("BIC");

        entity.Property(e => e.Id).HasColumnName("ID");

        // A required bit column with a database default: a false value is left out of the insert,
        // and the database then supplies 0.
        entity.Property(e => e.UseBankAcctForEps)
            .IsRequired()
            .HasColumnType("bit")
            .HasColumnName("UseBankAcctForEPS")
            .HasDefaultValueSql("0");
    }
}
