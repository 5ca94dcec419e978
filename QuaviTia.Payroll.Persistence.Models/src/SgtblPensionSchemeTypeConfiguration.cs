/*
 * Maps the pension scheme entity onto the sgtbl_PensionScheme table using EF Core's fluent API.
 * Configure runs once, while the model is built, and keeps no state. It sets the primary key and
 * two lookup indexes, then the rules for each column. The yes/no style flags become NOT NULL bit
 * columns. Other columns get database defaults and length limits. Where the column name's casing
 * differs from the property name, the column is named explicitly. These settings shape the SQL
 * that queries, saves and migrations produce.
 */
namespace QuaviTia.Payroll.Persistence.Models
{
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using Microsoft.EntityFrameworkCore;
    using Microsoft.EntityFrameworkCore.Metadata.Builders;
    using Microsoft.EntityFrameworkCore.Storage.ValueConversion;

    /// <summary>
    /// Supplies the fluent settings for SgtblPensionScheme; EF Core calls Configure with that
    /// entity's builder when this configuration is applied to the model.
    /// </summary>
    internal class SgtblPensionSchemeTypeConfiguration : IEntityTypeConfiguration<SgtblPensionScheme>
    {
        public void Configure(EntityTypeBuilder<SgtblPensionScheme> entity)
        {
            entity.ToTable("sgtbl_PensionScheme");

            // The key is the single column PensionReference, and HasName gives its constraint the
            // fixed name PrimaryKey instead of the name EF Core would generate.
            entity.HasKey(e => e.PensionReference)
                .HasName("PrimaryKey");

            // IsUnique is not called, so both indexes are non-unique and several schemes may share
            // a provider postcode or sort code; each index takes its column's name.
            entity.HasIndex(e => e.ProviderPostcode)
                .HasName("ProviderPostcode");

            entity.HasIndex(e => e.ProviderSortCode)
                .HasName("ProviderSortCode");

            // A SQL default makes EF Core treat the key as generated on add: a new entity whose
            // PensionReference still holds its CLR default is inserted without that column, and
            // the database supplies 0, while an entity set to 17 sends 17.
            entity.Property(e => e.PensionReference).HasDefaultValueSql("0");

            entity.Property(e => e.PensionDescription).HasMaxLength(30);

            // IsRequired makes the column NOT NULL and HasColumnType pins it to bit; the default
            // fills it whenever EF Core leaves the flag out of an INSERT because it holds its CLR
            // default.
            entity.Property(e => e.ContractBased)
                .IsRequired()
                .HasDefaultValueSql("0")
                .HasColumnType("bit");

            entity.Property(e => e.EmployeeBandOption).HasDefaultValueSql("0");

            entity.Property(e => e.EmployeeLimitFlag)
                .IsRequired()
                .HasDefaultValueSql("No")
                .HasColumnType("bit");

            entity.Property(e => e.EmployeeLowerEarnings).HasDefaultValueSql("0");

            entity.Property(e => e.EmployeeMaximum).HasDefaultValueSql("0");

            entity.Property(e => e.EmployeeMinimum).HasDefaultValueSql("0");

            entity.Property(e => e.EmployeePercFix).HasDefaultValueSql("0");

            // HasDefaultValueSql text is emitted verbatim, so the double quotes inside the string
            // reach the database as written; the column holds at most 20 characters.
            entity.Property(e => e.EmployeePercFixFlag)
                .HasDefaultValueSql("\"Fixed Amount\"")
                .HasMaxLength(20);

            entity.Property(e => e.EmployeeRebateFlag)
                .IsRequired()
                .HasDefaultValueSql("No")
                .HasColumnType("bit");

            entity.Property(e => e.EmployeeReliefFlag)
                .IsRequired()
                .HasDefaultValueSql("Yes")
                .HasColumnType("bit");

            // The explicit name is needed because the column EmployeeSAPFlag differs from the
            // property only in casing; the other Sapflag, ShPpflag, Smpflag, Spbpflag, Sppflag and
            // Sspflag properties, employee and employer, are named the same way.
            entity.Property(e => e.EmployeeSapflag)
                .IsRequired()
                .HasDefaultValueSql("Yes")
                .HasColumnName("EmployeeSAPFlag")
                .HasColumnType("bit");

            entity.Property(e => e.EmployeeShPpflag)
                .IsRequired()
                .HasDefaultValueSql("1")
                .HasColumnName("EmployeeShPPFlag")
                .HasColumnType("bit");

            entity.Property(e => e.EmployeeSmpflag)
                .IsRequired()
                .HasDefaultValueSql("Yes")
                .HasColumnName("EmployeeSMPFlag")
                .HasColumnType("bit");

            entity.Property(e => e.EmployeeSpbpflag)
                .IsRequired()
                .HasDefaultValueSql("Yes")
                .HasColumnName("EmployeeSPBPFlag")
                .HasColumnType("bit");

            entity.Property(e => e.EmployeeSppflag)
                .IsRequired()
                .HasDefaultValueSql("Yes")
                .HasColumnName("EmployeeSPPFlag")
                .HasColumnType("bit");

            entity.Property(e => e.EmployeeSspflag)
                .IsRequired()
                .HasDefaultValueSql("Yes")
                .HasColumnName("EmployeeSSPFlag")
                .HasColumnType("bit");

            entity.Property(e => e.EmployeeTotalFlag)
                .IsRequired()
                .HasDefaultValueSql("No")
                .HasColumnType("bit");

            entity.Property(e => e.EmployeeUpperEarnings).HasDefaultValueSql("0");

            // The employer settings from here to EmployerUpperEarnings mirror the employee block
            // above, property for property, with matching defaults and column types.
            entity.Property(e => e.EmployerBandOption).HasDefaultValueSql("0");

            entity.Property(e => e.EmployerLimitFlag)
                .IsRequired()
                .HasDefaultValueSql("No")
                .HasColumnType("bit");

            entity.Property(e => e.EmployerLowerEarnings).HasDefaultValueSql("0");

            entity.Property(e => e.EmployerMaximum).HasDefaultValueSql("0");

            entity.Property(e => e.EmployerMinimum).HasDefaultValueSql("0");

            entity.Property(e => e.EmployerPercFix).HasDefaultValueSql("0");

            entity.Property(e => e.EmployerPercFixFlag)
                .HasDefaultValueSql("\"Fixed Amount\"")
                .HasMaxLength(20);

            entity.Property(e => e.EmployerRebateFlag)
                .IsRequired()
                .HasDefaultValueSql("No")
                .HasColumnType("bit");

            entity.Property(e => e.EmployerReliefFlag)
                .IsRequired()
                .HasDefaultValueSql("Yes")
                .HasColumnType("bit");

            entity.Property(e => e.EmployerSapflag)
                .IsRequired()
                .HasDefaultValueSql("Yes")
                .HasColumnName("EmployerSAPFlag")
                .HasColumnType("bit");

            entity.Property(e => e.EmployerShPpflag)
                .IsRequired()
                .HasDefaultValueSql("1")
                .HasColumnName("EmployerShPPFlag")
                .HasColumnType("bit");

            entity.Property(e => e.EmployerSmpflag)
                .IsRequired()
                .HasDefaultValueSql("Yes")
                .HasColumnName("EmployerSMPFlag")
                .HasColumnType("bit");

            entity.Property(e => e.EmployerSpbpflag)
                .IsRequired()
                .HasDefaultValueSql("Yes")
                .HasColumnName("EmployerSPBPFlag")
                .HasColumnType("bit");

            entity.Property(e => e.EmployerSppflag)
                .IsRequired()
                .HasDefaultValueSql("Yes")
                .HasColumnName("EmployerSPPFlag")
                .HasColumnType("bit");

            entity.Property(e => e.EmployerSspflag)
                .IsRequired()
                .HasDefaultValueSql("Yes")
                .HasColumnName("EmployerSSPFlag")
                .HasColumnType("bit");

            entity.Property(e => e.EmployerTotalFlag)
                .IsRequired()
                .HasDefaultValueSql("No")
                .HasColumnType("bit");

            entity.Property(e => e.EmployerUpperEarnings).HasDefaultValueSql("0");

            entity.Property(e => e.MinEmploymentPeriod).HasDefaultValueSql("0");

            entity.Property(e => e.PensionType).HasDefaultValueSql("0");

            // ProviderAccType is configured again further down with a 30-character limit; repeated
            // Property calls return the same property builder, so the default and the limit both
            // apply.
            entity.Property(e => e.ProviderAccType).HasDefaultValueSql("\"Bank Account\"");

            entity.Property(e => e.QualifyingScheme)
                .IsRequired()
                .HasDefaultValueSql("0")
                .HasColumnType("bit");

            entity.Property(e => e.SalarySacrifice)
                .IsRequired()
                .HasDefaultValueSql("0")
                .HasColumnType("bit");

            // Sconref has no default; its column name fixes the capitalisation, and it is limited
            // to 9 characters.
            entity.Property(e => e.Sconref)
                .HasColumnName("SCONRef")
                .HasMaxLength(9);

            entity.Property(e => e.UseQualifyingEarnings)
                .IsRequired()
                .HasDefaultValueSql("0")
                .HasColumnType("bit");

            // From here on, the provider, payment and administrator text columns get only length
            // limits, which set the column sizes used in migrations.
            entity.Property(e => e.Provider).HasMaxLength(255);

            entity.Property(e => e.ProviderName).HasMaxLength(30);

            entity.Property(e => e.ProviderAddress1).HasMaxLength(30);

            entity.Property(e => e.ProviderAddress2).HasMaxLength(30);

            entity.Property(e => e.ProviderAddress3).HasMaxLength(30);

            entity.Property(e => e.ProviderAddress4).HasMaxLength(30);

            entity.Property(e => e.ProviderAddress5).HasMaxLength(30);

            entity.Property(e => e.ProviderPostcode).HasMaxLength(8);

            entity.Property(e => e.ProviderTelephone).HasMaxLength(30);

            entity.Property(e => e.ProviderFax).HasMaxLength(30);

            entity.Property(e => e.ProviderEmail).HasMaxLength(255);

            entity.Property(e => e.ProviderContact).HasMaxLength(50);

            entity.Property(e => e.ProviderSortCode).HasMaxLength(8);

            entity.Property(e => e.ProviderAccNumber).HasMaxLength(8);

            entity.Property(e => e.ProviderRollNumber).HasMaxLength(30);

            entity.Property(e => e.ProviderAccType).HasMaxLength(30);

            entity.Property(e => e.PaymentMethod).HasMaxLength(30);

            entity.Property(e => e.ProvidersRef).HasMaxLength(25);

            entity.Property(e => e.SchemeRef).HasMaxLength(25);

            entity.Property(e => e.AdministratorName).HasMaxLength(30);

            // The column is spelled AdministratorEMail and differs from the property only in the
            // case of one letter, so the explicit name keeps the mapping exact.
            entity.Property(e => e.AdministratorEmail)
                .HasColumnName("AdministratorEMail")
                .HasMaxLength(255);

            entity.Property(e => e.AdministratorTelephone).HasMaxLength(30);

            // Aeprovider gets only a column name; its type, length and nullability follow EF
            // Core's conventions for the property's CLR type.
            entity.Property(e => e.Aeprovider).HasColumnName("AEProvider");
        }
    }
}
