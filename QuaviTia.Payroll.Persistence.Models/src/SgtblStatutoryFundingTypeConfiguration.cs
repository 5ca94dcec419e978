/*
 * Maps the SgtblStatutoryFunding entity onto the sgtbl_StatutoryFunding table for Entity Framework
 * Core. It names the table, keys the rows on EndOfTaxYear, and gives 120 columns a database-side
 * default of zero. Those columns fall into ten families of twelve, each suffixed M1 to M12, and
 * two required bit flags are also configured. Nothing here runs at query time: EF Core reads these
 * settings once when it builds the model. The resulting mapping then governs every insert, update
 * and query against the table, and any schema EF generates from the model.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace QuaviTia.Payroll.Persistence.Models
{
    /// <summary>
    /// The class is internal, so it can only be applied from inside this assembly, for example by
    /// ApplyConfiguration or an assembly scan on the ModelBuilder. If it is never applied, EF falls
    /// back to conventions and none of the names, key or defaults below take effect.
    /// </summary>
    internal class SgtblStatutoryFundingTypeConfiguration : IEntityTypeConfiguration<SgtblStatutoryFunding>
    {
        /// <summary>
        /// EF Core calls this while building the model, and the built model is cached per context
        /// type. The calls do not depend on one another, so the order of the property blocks has no
        /// effect on the result. That includes the M1, M10, M11, M12, M2 ordering used in some
        /// families.
        /// </summary>
        public void Configure(EntityTypeBuilder<SgtblStatutoryFunding> entity)
        {
            // Without this call the table name would come from convention, based on the DbSet
            // property or the entity name, rather than this exact name.
            entity.ToTable("sgtbl_StatutoryFunding");

            // Rows are identified by EndOfTaxYear alone, so the table holds at most one row per
            // value. Tracking two instances with the same EndOfTaxYear in one context makes EF
            // Core throw. Inserting a value already stored fails at the database. HasName only
            // sets the constraint name used in generated schema and does not change how rows are
            // looked up.
            entity.HasKey(e => e.EndOfTaxYear)
                .HasName("PrimaryKey");

            // HasDefaultValueSql stores the SQL text as the column default. When a new entity's
            // property still holds its CLR default (0 for a number, null for a nullable one), EF
            // Core leaves the column out of the INSERT and the database supplies 0; any other
            // value is sent as is. Example: inserting a row with AmountDueM3 = 150 and the other
            // eleven left unset writes 150 and eleven zeros.
            entity.Property(e => e.AmountDueM1)
                .HasDefaultValueSql("0");

            entity.Property(e => e.AmountDueM10)
                .HasDefaultValueSql("0");

            entity.Property(e => e.AmountDueM11)
                .HasDefaultValueSql("0");

            entity.Property(e => e.AmountDueM12)
                .HasDefaultValueSql("0");

            entity.Property(e => e.AmountDueM2)
                .HasDefaultValueSql("0");

            entity.Property(e => e.AmountDueM3)
                .HasDefaultValueSql("0");

            entity.Property(e => e.AmountDueM4)
                .HasDefaultValueSql("0");

            entity.Property(e => e.AmountDueM5)
                .HasDefaultValueSql("0");

            entity.Property(e => e.AmountDueM6)
                .HasDefaultValueSql("0");

            entity.Property(e => e.AmountDueM7)
                .HasDefaultValueSql("0");

            entity.Property(e => e.AmountDueM8)
                .HasDefaultValueSql("0");

            entity.Property(e => e.AmountDueM9)
                .HasDefaultValueSql("0");

            // These twelve use the same zero default as the block above, written one per line.
            // With no explicit column name, the column names follow the property names exactly.
            entity.Property(e => e.ApprenticeshipLevyM1).HasDefaultValueSql("0");

            entity.Property(e => e.ApprenticeshipLevyM10).HasDefaultValueSql("0");

            entity.Property(e => e.ApprenticeshipLevyM11).HasDefaultValueSql("0");

            entity.Property(e => e.ApprenticeshipLevyM12).HasDefaultValueSql("0");

            entity.Property(e => e.ApprenticeshipLevyM2).HasDefaultValueSql("0");

            entity.Property(e => e.ApprenticeshipLevyM3).HasDefaultValueSql("0");

            entity.Property(e => e.ApprenticeshipLevyM4).HasDefaultValueSql("0");

            entity.Property(e => e.ApprenticeshipLevyM5).HasDefaultValueSql("0");

            entity.Property(e => e.ApprenticeshipLevyM6).HasDefaultValueSql("0");

            entity.Property(e => e.ApprenticeshipLevyM7).HasDefaultValueSql("0");

            entity.Property(e => e.ApprenticeshipLevyM8).HasDefaultValueSql("0");

            entity.Property(e => e.ApprenticeshipLevyM9).HasDefaultValueSql("0");

            // The property names end in Am plus a number, while the columns end in AM, so
            // HasColumnName pins the exact column. Without it, EF would use Class1Am1 as written,
            // which only lines up with the table if the database compares names without regard to
            // case.
            entity.Property(e => e.Class1Am1)
                .HasDefaultValueSql("0")
                .HasColumnName("Class1AM1");

            entity.Property(e => e.Class1Am2)
                .HasDefaultValueSql("0")
                .HasColumnName("Class1AM2");

            entity.Property(e => e.Class1Am3)
                .HasDefaultValueSql("0")
                .HasColumnName("Class1AM3");

            entity.Property(e => e.Class1Am4)
                .HasDefaultValueSql("0")
                .HasColumnName("Class1AM4");

            entity.Property(e => e.Class1Am5)
                .HasDefaultValueSql("0")
                .HasColumnName("Class1AM5");

            entity.Property(e => e.Class1Am6)
                .HasDefaultValueSql("0")
                .HasColumnName("Class1AM6");

            entity.Property(e => e.Class1Am7)
                .HasDefaultValueSql("0")
                .HasColumnName("Class1AM7");

            entity.Property(e => e.Class1Am8)
                .HasDefaultValueSql("0")
                .HasColumnName("Class1AM8");

            entity.Property(e => e.Class1Am9)
                .HasDefaultValueSql("0")
                .HasColumnName("Class1AM9");

            entity.Property(e => e.Class1Am10)
                .HasDefaultValueSql("0")
                .HasColumnName("Class1AM10");

            entity.Property(e => e.Class1Am11)
                .HasDefaultValueSql("0")
                .HasColumnName("Class1AM11");

            entity.Property(e => e.Class1Am12)
                .HasDefaultValueSql("0")
                .HasColumnName("Class1AM12");

            // This follows the Class1A pattern. The property spells Nicm in lower case while the
            // column is EmployerNICM, so the name is set explicitly alongside the zero default.
            entity.Property(e => e.EmployerNicm1)
                .HasDefaultValueSql("0")
                .HasColumnName("EmployerNICM1");

            entity.Property(e => e.EmployerNicm2)
                .HasDefaultValueSql("0")
                .HasColumnName("EmployerNICM2");

            entity.Property(e => e.EmployerNicm3)
                .HasDefaultValueSql("0")
                .HasColumnName("EmployerNICM3");

            entity.Property(e => e.EmployerNicm4)
                .HasDefaultValueSql("0")
                .HasColumnName("EmployerNICM4");

            entity.Property(e => e.EmployerNicm5)
                .HasDefaultValueSql("0")
                .HasColumnName("EmployerNICM5");

            entity.Property(e => e.EmployerNicm6)
                .HasDefaultValueSql("0")
                .HasColumnName("EmployerNICM6");

            entity.Property(e => e.EmployerNicm7)
                .HasDefaultValueSql("0")
                .HasColumnName("EmployerNICM7");

            entity.Property(e => e.EmployerNicm8)
                .HasDefaultValueSql("0")
                .HasColumnName("EmployerNICM8");

            entity.Property(e => e.EmployerNicm9)
                .HasDefaultValueSql("0")
                .HasColumnName("EmployerNICM9");

            entity.Property(e => e.EmployerNicm10)
                .HasDefaultValueSql("0")
                .HasColumnName("EmployerNICM10");

            entity.Property(e => e.EmployerNicm11)
                .HasDefaultValueSql("0")
                .HasColumnName("EmployerNICM11");

            entity.Property(e => e.EmployerNicm12)
                .HasDefaultValueSql("0")
                .HasColumnName("EmployerNICM12");

            // These names already match their columns, so only the zero default is configured. As
            // with every family here, all twelve members from M1 to M12 are listed.
            entity.Property(e => e.EmploymentAllowanceM1).HasDefaultValueSql("0");

            entity.Property(e => e.EmploymentAllowanceM10).HasDefaultValueSql("0");

            entity.Property(e => e.EmploymentAllowanceM11).HasDefaultValueSql("0");

            entity.Property(e => e.EmploymentAllowanceM12).HasDefaultValueSql("0");

            entity.Property(e => e.EmploymentAllowanceM2).HasDefaultValueSql("0");

            entity.Property(e => e.EmploymentAllowanceM3).HasDefaultValueSql("0");

            entity.Property(e => e.EmploymentAllowanceM4).HasDefaultValueSql("0");

            entity.Property(e => e.EmploymentAllowanceM5).HasDefaultValueSql("0");

            entity.Property(e => e.EmploymentAllowanceM6).HasDefaultValueSql("0");

            entity.Property(e => e.EmploymentAllowanceM7).HasDefaultValueSql("0");

            entity.Property(e => e.EmploymentAllowanceM8).HasDefaultValueSql("0");

            entity.Property(e => e.EmploymentAllowanceM9).HasDefaultValueSql("0");

            // IsRequired makes the column NOT NULL in the model regardless of the CLR type.
            // HasColumnType fixes the store type to bit instead of letting the provider choose
            // one. EF passes the default text through unchanged into generated schema and does not
            // interpret it.
            entity.Property(e => e.ManualEditFlag)
                .IsRequired()
                .HasColumnType("bit")
                .HasDefaultValueSql("No");

            // This flag gets the same three settings as ManualEditFlag: non-nullable, bit store
            // type and the same default text. In a schema generated from this model, an insert
            // that reaches the database with NULL for either flag is rejected by the NOT NULL
            // constraint.
            entity.Property(e => e.SmallEmployerFlag)
                .IsRequired()
                .HasColumnType("bit")
                .HasDefaultValueSql("No");

            // The property casing (Ssprecovered) differs from the column (SSPRecovered), so each
            // of the twelve carries an explicit column name alongside the zero default. Any
            // further member added to this family needs both calls to map to the intended column.
            entity.Property(e => e.SsprecoveredM1)
                .HasDefaultValueSql("0")
                .HasColumnName("SSPRecoveredM1");

            entity.Property(e => e.SsprecoveredM2)
                .HasDefaultValueSql("0")
                .HasColumnName("SSPRecoveredM2");

            entity.Property(e => e.SsprecoveredM3)
                .HasDefaultValueSql("0")
                .HasColumnName("SSPRecoveredM3");

            entity.Property(e => e.SsprecoveredM4)
                .HasDefaultValueSql("0")
                .HasColumnName("SSPRecoveredM4");

            entity.Property(e => e.SsprecoveredM5)
                .HasDefaultValueSql("0")
                .HasColumnName("SSPRecoveredM5");

            entity.Property(e => e.SsprecoveredM6)
                .HasDefaultValueSql("0")
                .HasColumnName("SSPRecoveredM6");

            entity.Property(e => e.SsprecoveredM7)
                .HasDefaultValueSql("0")
                .HasColumnName("SSPRecoveredM7");

            entity.Property(e => e.SsprecoveredM8)
                .HasDefaultValueSql("0")
                .HasColumnName("SSPRecoveredM8");

            entity.Property(e => e.SsprecoveredM9)
                .HasDefaultValueSql("0")
                .HasColumnName("SSPRecoveredM9");

            entity.Property(e => e.SsprecoveredM10)
                .HasDefaultValueSql("0")
                .HasColumnName("SSPRecoveredM10");

            entity.Property(e => e.SsprecoveredM11)
                .HasDefaultValueSql("0")
                .HasColumnName("SSPRecoveredM11");

            entity.Property(e => e.SsprecoveredM12)
                .HasDefaultValueSql("0")
                .HasColumnName("SSPRecoveredM12");

            // This family uses the same approach: the property prefix SspsmpfundingReceived
            // becomes SSPSMPFundingReceived in the column. The name is set explicitly for each of
            // M1 to M12.
            entity.Property(e => e.SspsmpfundingReceivedM1)
                .HasDefaultValueSql("0")
                .HasColumnName("SSPSMPFundingReceivedM1");

            entity.Property(e => e.SspsmpfundingReceivedM2)
                .HasDefaultValueSql("0")
                .HasColumnName("SSPSMPFundingReceivedM2");

            entity.Property(e => e.SspsmpfundingReceivedM3)
                .HasDefaultValueSql("0")
                .HasColumnName("SSPSMPFundingReceivedM3");

            entity.Property(e => e.SspsmpfundingReceivedM4)
                .HasDefaultValueSql("0")
                .HasColumnName("SSPSMPFundingReceivedM4");

            entity.Property(e => e.SspsmpfundingReceivedM5)
                .HasDefaultValueSql("0")
                .HasColumnName("SSPSMPFundingReceivedM5");

            entity.Property(e => e.SspsmpfundingReceivedM6)
                .HasDefaultValueSql("0")
                .HasColumnName("SSPSMPFundingReceivedM6");

            entity.Property(e => e.SspsmpfundingReceivedM7)
                .HasDefaultValueSql("0")
                .HasColumnName("SSPSMPFundingReceivedM7");

            entity.Property(e => e.SspsmpfundingReceivedM8)
                .HasDefaultValueSql("0")
                .HasColumnName("SSPSMPFundingReceivedM8");

            entity.Property(e => e.SspsmpfundingReceivedM9)
                .HasDefaultValueSql("0")
                .HasColumnName("SSPSMPFundingReceivedM9");

            entity.Property(e => e.SspsmpfundingReceivedM10)
                .HasDefaultValueSql("0")
                .HasColumnName("SSPSMPFundingReceivedM10");

            entity.Property(e => e.SspsmpfundingReceivedM11)
                .HasDefaultValueSql("0")
                .HasColumnName("SSPSMPFundingReceivedM11");

            entity.Property(e => e.SspsmpfundingReceivedM12)
                .HasDefaultValueSql("0")
                .HasColumnName("SSPSMPFundingReceivedM12");

            // These names already match, so only the default is set. TaxFunding and the
            // TaxFundingReceived family configured next are separate, each with its own twelve
            // columns.
            entity.Property(e => e.TaxFundingM1).HasDefaultValueSql("0");

            entity.Property(e => e.TaxFundingM2).HasDefaultValueSql("0");

            entity.Property(e => e.TaxFundingM3).HasDefaultValueSql("0");

            entity.Property(e => e.TaxFundingM4).HasDefaultValueSql("0");

            entity.Property(e => e.TaxFundingM5).HasDefaultValueSql("0");

            entity.Property(e => e.TaxFundingM6).HasDefaultValueSql("0");

            entity.Property(e => e.TaxFundingM7).HasDefaultValueSql("0");

            entity.Property(e => e.TaxFundingM8).HasDefaultValueSql("0");

            entity.Property(e => e.TaxFundingM9).HasDefaultValueSql("0");

            entity.Property(e => e.TaxFundingM10).HasDefaultValueSql("0");

            entity.Property(e => e.TaxFundingM11).HasDefaultValueSql("0");

            entity.Property(e => e.TaxFundingM12).HasDefaultValueSql("0");

            // Listed as M1, M10, M11, M12, then M2 to M9. Configuration order is irrelevant, so
            // all twelve are still mapped, each with the zero default.
            entity.Property(e => e.TaxFundingReceivedM1).HasDefaultValueSql("0");

            entity.Property(e => e.TaxFundingReceivedM10).HasDefaultValueSql("0");

            entity.Property(e => e.TaxFundingReceivedM11).HasDefaultValueSql("0");

            entity.Property(e => e.TaxFundingReceivedM12).HasDefaultValueSql("0");

            entity.Property(e => e.TaxFundingReceivedM2).HasDefaultValueSql("0");

            entity.Property(e => e.TaxFundingReceivedM3).HasDefaultValueSql("0");

            entity.Property(e => e.TaxFundingReceivedM4).HasDefaultValueSql("0");

            entity.Property(e => e.TaxFundingReceivedM5).HasDefaultValueSql("0");

            entity.Property(e => e.TaxFundingReceivedM6).HasDefaultValueSql("0");

            entity.Property(e => e.TaxFundingReceivedM7).HasDefaultValueSql("0");

            entity.Property(e => e.TaxFundingReceivedM8).HasDefaultValueSql("0");

            entity.Property(e => e.TaxFundingReceivedM9).HasDefaultValueSql("0");

            // In the last family the property is TaxNicpaid and the column is TaxNICPaid, so
            // explicit names are again needed. This completes the 120 zero-defaulted columns
            // configured here: ten families of twelve, alongside the two flags and the key.
            entity.Property(e => e.TaxNicpaidM1)
                .HasDefaultValueSql("0")
                .HasColumnName("TaxNICPaidM1");

            entity.Property(e => e.TaxNicpaidM2)
                .HasDefaultValueSql("0")
                .HasColumnName("TaxNICPaidM2");

            entity.Property(e => e.TaxNicpaidM3)
                .HasDefaultValueSql("0")
                .HasColumnName("TaxNICPaidM3");

            entity.Property(e => e.TaxNicpaidM4)
                .HasDefaultValueSql("0")
                .HasColumnName("TaxNICPaidM4");

            entity.Property(e => e.TaxNicpaidM5)
                .HasDefaultValueSql("0")
                .HasColumnName("TaxNICPaidM5");

            entity.Property(e => e.TaxNicpaidM6)
                .HasDefaultValueSql("0")
                .HasColumnName("TaxNICPaidM6");

            entity.Property(e => e.TaxNicpaidM7)
                .HasDefaultValueSql("0")
                .HasColumnName("TaxNICPaidM7");

            entity.Property(e => e.TaxNicpaidM8)
                .HasDefaultValueSql("0")
                .HasColumnName("TaxNICPaidM8");

            entity.Property(e => e.TaxNicpaidM9)
                .HasDefaultValueSql("0")
                .HasColumnName("TaxNICPaidM9");

            entity.Property(e => e.TaxNicpaidM10)
                .HasDefaultValueSql("0")
                .HasColumnName("TaxNICPaidM10");

            entity.Property(e => e.TaxNicpaidM11)
                .HasDefaultValueSql("0")
                .HasColumnName("TaxNICPaidM11");

            entity.Property(e => e.TaxNicpaidM12)
                .HasDefaultValueSql("0")
                .HasColumnName("TaxNICPaidM12");
        }
    }
}
