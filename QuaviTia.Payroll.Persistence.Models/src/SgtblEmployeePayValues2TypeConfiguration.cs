/*
 * Maps the SgtblEmployeePayValues2 entity onto the sgtbl_EmployeePayValues2 table when the EF Core
 * model is built. Configure sets the table, the primary key and two indexes, then column names,
 * types, lengths and database defaults property by property, and finally a one-to-one link whose
 * foreign key is the primary key itself. Nothing here runs at query time; these settings shape the
 * generated SQL, migrations and how inserts fill omitted columns. Most numeric columns get a
 * database default of zero, three Recalc flags get a literal default, and a few columns carry only
 * a name or a type.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace QuaviTia.Payroll.Persistence.Models
{
    /// <summary>
    /// Implements IEntityTypeConfiguration so the mapping for this one entity sits outside the
    /// context class; it holds no state of its own.
    /// </summary>
    internal class SgtblEmployeePayValues2TypeConfiguration : IEntityTypeConfiguration<SgtblEmployeePayValues2>
    {
        /// <summary>
        /// Each call below adds to the same builder. A later call on a property overrides an
        /// earlier one, so order matters only where a setting is repeated.
        /// </summary>
        public void Configure(EntityTypeBuilder<SgtblEmployeePayValues2> entity)
        {
            entity.ToTable("sgtbl_EmployeePayValues2");

            // The key is the single Reference column, and the constraint is named PrimaryKey
            // rather than the EF Core convention name, which matters to migrations or scripts that
            // refer to it by name.
            entity.HasKey(e => e.Reference)
                .HasName("PrimaryKey");

            // Non-unique index named after its column, so duplicate EmployeeRebatePaid values are
            // allowed.
            entity.HasIndex(e => e.EmployeeRebatePaid)
                .HasName("EmployeeRebatePaid");

            // A second, unique index on the key column, named with the same string used for the
            // foreign key constraint at the end; a rename must change both places to keep matching
            // the existing schema.
            entity.HasIndex(e => e.Reference)
                .HasName("{30D8A492-9CA0-4AEE-8CB1-24E3211FC4A4}")
                .IsUnique();

            // The key column defaults to 0 in the database, so a row inserted without Reference
            // gets 0, and a second such row would then clash on the primary key.
            entity.Property(e => e.Reference).HasDefaultValueSql("0");

            // The same pattern repeats for most numeric columns below: when a property still holds
            // its CLR default, EF Core leaves the column out of the INSERT, the database supplies
            // 0 and the stored value is read back, so an explicit 0 and an unset value end up the
            // same.
            entity.Property(e => e.AdjustedTaxPaid).HasDefaultValueSql("0");

            // EF Core uses the property name as the column name, so names that differ only in
            // capitals must be mapped here; AdjustedTaxPaidTd maps to AdjustedTaxPaidTD, and
            // renaming the property keeps the old column only while this call stays.
            entity.Property(e => e.AdjustedTaxPaidTd)
                .HasColumnName("AdjustedTaxPaidTD")
                .HasDefaultValueSql("0");

            // Each Cur and Hol pair is configured alike, with its own column name and a zero
            // default; a new pair needs two matching blocks.
            entity.Property(e => e.ApcamountCur)
                .HasColumnName("APCAmountCur")
                .HasDefaultValueSql("0");

            entity.Property(e => e.ApcamountHol)
                .HasColumnName("APCAmountHol")
                .HasDefaultValueSql("0");

            entity.Property(e => e.AvcamountCur)
                .HasColumnName("AVCAmountCur")
                .HasDefaultValueSql("0");

            entity.Property(e => e.AvcamountHol)
                .HasColumnName("AVCAmountHol")
                .HasDefaultValueSql("0");

            // ChequeNo has no default and a declared maximum of 8 characters; EF Core does not
            // trim longer strings, so they fail wherever the database enforces that length.
            entity.Property(e => e.ChequeNo).HasMaxLength(8);

            entity.Property(e => e.DrniablePaymentCur)
                .HasColumnName("DRNiablePaymentCur")
                .HasDefaultValueSql("0");

            entity.Property(e => e.DrniablePaymentHol)
                .HasColumnName("DRNiablePaymentHol")
                .HasDefaultValueSql("0");

            entity.Property(e => e.DrpaymentCur)
                .HasColumnName("DRPaymentCur")
                .HasDefaultValueSql("0");

            entity.Property(e => e.DrpaymentHol)
                .HasColumnName("DRPaymentHol")
                .HasDefaultValueSql("0");

            // EesMinPayComps here and ErsMinPayComps further down both map to names ending in
            // upper-case COMPS.
            entity.Property(e => e.EesMinPayComps)
                .HasColumnName("EesMinPayCOMPS")
                .HasDefaultValueSql("0");

            entity.Property(e => e.EmployeeMinimum).HasDefaultValueSql("0");

            entity.Property(e => e.EmployeeMinimumHol).HasDefaultValueSql("0");

            entity.Property(e => e.EmployeePensCur).HasDefaultValueSql("0");

            entity.Property(e => e.EmployeePensHol).HasDefaultValueSql("0");

            entity.Property(e => e.EmployeeRebate).HasDefaultValueSql("0");

            entity.Property(e => e.EmployeeRebatePaid).HasDefaultValueSql("0");

            entity.Property(e => e.EmployerApcamountCur)
                .HasColumnName("EmployerAPCAmountCur")
                .HasDefaultValueSql("0");

            entity.Property(e => e.EmployerApcamountHol)
                .HasColumnName("EmployerAPCAmountHol")
                .HasDefaultValueSql("0");

            entity.Property(e => e.EmployerMinimum).HasDefaultValueSql("0");

            entity.Property(e => e.EmployerMinimumHol).HasDefaultValueSql("0");

            entity.Property(e => e.EmployerPensCur).HasDefaultValueSql("0");

            entity.Property(e => e.EmployerPensHol).HasDefaultValueSql("0");

            entity.Property(e => e.EmployerRebate).HasDefaultValueSql("0");

            // No default is set, so the column holds whatever the entity carries at insert;
            // StartPiwdate further down is mapped the same way.
            entity.Property(e => e.EndPiwdate).HasColumnName("EndPIWDate");

            entity.Property(e => e.ErsMinPayComps)
                .HasColumnName("ErsMinPayCOMPS")
                .HasDefaultValueSql("0");

            entity.Property(e => e.ForeignTaxCreditCur).HasDefaultValueSql("0");

            entity.Property(e => e.ForeignTaxCreditHol).HasDefaultValueSql("0");

            entity.Property(e => e.ForeignTaxCreditTd)
                .HasColumnName("ForeignTaxCreditTD")
                .HasDefaultValueSql("0");

            entity.Property(e => e.HolBase).HasDefaultValueSql("0");

            entity.Property(e => e.HolPay).HasDefaultValueSql("0");

            entity.Property(e => e.HolPrd).HasDefaultValueSql("0");

            // A bit column with no default and no IsRequired, unlike the three Recalc flags
            // further down.
            entity.Property(e => e.OnHoliday).HasColumnType("bit");

            entity.Property(e => e.NicholNotConOut)
                .HasColumnName("NICHolNotConOut")
                .HasDefaultValueSql("0");

            entity.Property(e => e.NicholRecovd)
                .HasColumnName("NICHolRecovd")
                .HasDefaultValueSql("0");

            entity.Property(e => e.Pensionable).HasDefaultValueSql("0");

            entity.Property(e => e.PensionableHrsCur).HasDefaultValueSql("0");

            entity.Property(e => e.PensionableHrsHol).HasDefaultValueSql("0");

            entity.Property(e => e.PglrpaymentCur)
                .HasColumnName("PGLRPaymentCur")
                .HasDefaultValueSql("0");

            entity.Property(e => e.PglrpaymentHol)
                .HasColumnName("PGLRPaymentHol")
                .HasDefaultValueSql("0");

            entity.Property(e => e.PrimaryRebate).HasDefaultValueSql("0");

            entity.Property(e => e.ProcessMonth).HasDefaultValueSql("0");

            entity.Property(e => e.ProcessWeek).HasDefaultValueSql("0");

            entity.Property(e => e.ProcessYear).HasDefaultValueSql("0");

            entity.Property(e => e.QualifyingEarnings).HasDefaultValueSql("0");

            entity.Property(e => e.QualifyingEarningsBelowAethreshold)
                .HasColumnName("QualifyingEarningsBelowAEThreshold")
                .HasDefaultValueSql("0");

            entity.Property(e => e.QualifyingEarningsForAssessment).HasDefaultValueSql("0");

            entity.Property(e => e.QualifyingEarningsHol).HasDefaultValueSql("0");

            // These three flags are required bit columns whose default SQL is the bare text Yes;
            // EF Core copies that text into the generated DDL unchanged, so it must be a default
            // the target database accepts for a bit column. With a default set, a flag left at
            // false is omitted on insert and receives the database default instead of false.
            entity.Property(e => e.RecalcSapentitlement)
                .HasColumnName("RecalcSAPEntitlement")
                .IsRequired()
                .HasDefaultValueSql("Yes")
                .HasColumnType("bit");

            entity.Property(e => e.RecalcSmpentitlement)
                .HasColumnName("RecalcSMPEntitlement")
                .IsRequired()
                .HasDefaultValueSql("Yes")
                .HasColumnType("bit");

            entity.Property(e => e.RecalcSppentitlement)
                .HasColumnName("RecalcSPPEntitlement")
                .IsRequired()
                .HasDefaultValueSql("Yes")
                .HasColumnType("bit");

            entity.Property(e => e.RefundFlag).HasDefaultValueSql("0");

            // The SAP, ShPP, SMP, SPBP and SPP groups each map NICComp, Recovd, Wks and
            // WeeksCurrentlyDue columns, while SPPA has only the two week columns; every one
            // defaults to 0.
            entity.Property(e => e.Sapniccomp)
                .HasColumnName("SAPNICComp")
                .HasDefaultValueSql("0");

            entity.Property(e => e.Saprecovd)
                .HasColumnName("SAPRecovd")
                .HasDefaultValueSql("0");

            entity.Property(e => e.SapweeksCurrentlyDue)
                .HasColumnName("SAPWeeksCurrentlyDue")
                .HasDefaultValueSql("0");

            entity.Property(e => e.Sapwks)
                .HasColumnName("SAPWks")
                .HasDefaultValueSql("0");

            entity.Property(e => e.SecondaryRebate).HasDefaultValueSql("0");

            entity.Property(e => e.ShPpniccomp)
                .HasColumnName("ShPPNICComp")
                .HasDefaultValueSql("0");

            entity.Property(e => e.ShPprecovd)
                .HasColumnName("ShPPRecovd")
                .HasDefaultValueSql("0");

            entity.Property(e => e.ShPpwks)
                .HasColumnName("ShPPWks")
                .HasDefaultValueSql("0");

            entity.Property(e => e.ShPpwksCurrentlyDue)
                .HasColumnName("ShPPWksCurrentlyDue")
                .HasDefaultValueSql("0");

            entity.Property(e => e.SlrpaymentCur)
                .HasColumnName("SLRPaymentCur")
                .HasDefaultValueSql("0");

            entity.Property(e => e.SlrpaymentHol)
                .HasColumnName("SLRPaymentHol")
                .HasDefaultValueSql("0");

            entity.Property(e => e.Smpniccomp)
                .HasColumnName("SMPNICComp")
                .HasDefaultValueSql("0");

            entity.Property(e => e.Smprecovd)
                .HasColumnName("SMPRecovd")
                .HasDefaultValueSql("0");

            entity.Property(e => e.SmpweeksCurrentlyDue)
                .HasColumnName("SMPWeeksCurrentlyDue")
                .HasDefaultValueSql("0");

            entity.Property(e => e.Smpwks)
                .HasColumnName("SMPWks")
                .HasDefaultValueSql("0");

            entity.Property(e => e.Spbpniccomp)
                .HasColumnName("SPBPNICComp")
                .HasDefaultValueSql("0");

            entity.Property(e => e.Spbprecovd)
                .HasColumnName("SPBPRecovd")
                .HasDefaultValueSql("0");

            entity.Property(e => e.SpbpweeksCurrentlyDue)
                .HasColumnName("SPBPWeeksCurrentlyDue")
                .HasDefaultValueSql("0");

            entity.Property(e => e.Spbpwks)
                .HasColumnName("SPBPWks")
                .HasDefaultValueSql("0");

            entity.Property(e => e.SppaweeksCurrentlyDue)
                .HasColumnName("SPPAWeeksCurrentlyDue")
                .HasDefaultValueSql("0");

            entity.Property(e => e.Sppawks)
                .HasColumnName("SPPAWks")
                .HasDefaultValueSql("0");

            entity.Property(e => e.Sppniccomp)
                .HasColumnName("SPPNICComp")
                .HasDefaultValueSql("0");

            entity.Property(e => e.Spprecovd)
                .HasColumnName("SPPRecovd")
                .HasDefaultValueSql("0");

            entity.Property(e => e.SppweeksCurrentlyDue)
                .HasColumnName("SPPWeeksCurrentlyDue")
                .HasDefaultValueSql("0");

            entity.Property(e => e.Sppwks)
                .HasColumnName("SPPWks")
                .HasDefaultValueSql("0");

            // The three SSP columns default to 0 and need explicit names because of their
            // upper-case prefix and TD suffix.
            entity.Property(e => e.Sspband)
                .HasColumnName("SSPBand")
                .HasDefaultValueSql("0");

            entity.Property(e => e.SsppaidTd)
                .HasColumnName("SSPPaidTD")
                .HasDefaultValueSql("0");

            entity.Property(e => e.Sspwks)
                .HasColumnName("SSPWks")
                .HasDefaultValueSql("0");

            entity.Property(e => e.StartPiwdate).HasColumnName("StartPIWDate");

            entity.Property(e => e.TaxCreditsCur).HasDefaultValueSql("0");

            entity.Property(e => e.TaxCreditsHol).HasDefaultValueSql("0");

            entity.Property(e => e.TotalAttach).HasDefaultValueSql("0");

            entity.Property(e => e.TotalAttachCosts).HasDefaultValueSql("0");

            entity.Property(e => e.TotalAttachCur).HasDefaultValueSql("0");

            entity.Property(e => e.TotalAttachHol).HasDefaultValueSql("0");

            // The column names keep the lower-case i in BiK while the properties read BiKpayment,
            // so each of these six columns is mapped by name.
            entity.Property(e => e.TotalBiKpaymentCur)
                .HasColumnName("TotalBiKPaymentCur")
                .HasDefaultValueSql("0");

            entity.Property(e => e.TotalBiKpaymentHol)
                .HasColumnName("TotalBiKPaymentHol")
                .HasDefaultValueSql("0");

            entity.Property(e => e.TotalMinimum).HasDefaultValueSql("0");

            entity.Property(e => e.TotalMinimumHol).HasDefaultValueSql("0");

            entity.Property(e => e.TotalNiableBiKpaymentCur)
                .HasColumnName("TotalNiableBiKPaymentCur")
                .HasDefaultValueSql("0");

            entity.Property(e => e.TotalNiableBiKpaymentHol)
                .HasColumnName("TotalNiableBiKPaymentHol")
                .HasDefaultValueSql("0");

            entity.Property(e => e.TotalTaxableBiKpaymentCur)
                .HasColumnName("TotalTaxableBiKPaymentCur")
                .HasDefaultValueSql("0");

            entity.Property(e => e.TotalTaxableBiKpaymentHol)
                .HasColumnName("TotalTaxableBiKPaymentHol")
                .HasDefaultValueSql("0");

            // Stored as bit with no default, so an insert writes whatever value the entity holds.
            entity.Property(e => e.User8Wks)
                .HasColumnType("bit");

            // WaitDays is the last scalar mapping and follows the zero-default pattern.
            entity.Property(e => e.WaitDays).HasDefaultValueSql("0");

            // This entity is the dependent side of a one-to-one link: Reference is both its
            // primary key and the foreign key to the principal's primary key, so each principal
            // has at most one row here, and the constraint carries the same name as the unique
            // index above.
            entity.HasOne(d => d.ReferenceNavigation)
                .WithOne(p => p.SgtblEmployeePayValues2)
                .HasForeignKey<SgtblEmployeePayValues2>(d => d.Reference)
                .HasConstraintName("{30D8A492-9CA0-4AEE-8CB1-24E3211FC4A4}");
        }
    }
}
