/*
 * Maps the SgtblEmployeeCumulative entity onto the table sgtbl_EmployeeCumulative for Entity
 * Framework Core, keyed by Reference plus EndOfTaxYear so that each Reference can hold one row per
 * EndOfTaxYear value. Configure runs when this configuration is applied to a ModelBuilder, and
 * what it sets (table, key, index and constraint names, column names, column types and database
 * defaults) shapes query and INSERT generation and any schema EF creates from the model. Most
 * numeric columns get a database default of 0, plus an explicit column name where the property's
 * capitalisation differs from the column's. The method ends by tying Reference to a parent entity
 * through a named foreign key.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace QuaviTia.Payroll.Persistence.Models
{
    /// <summary>
    /// Internal, so it can only be applied from inside this assembly, for example by
    /// ApplyConfiguration or ApplyConfigurationsFromAssembly on a ModelBuilder. It has no fields,
    /// so it holds no state between model builds.
    /// </summary>
    internal class SgtblEmployeeCumulativeTypeConfiguration : IEntityTypeConfiguration<SgtblEmployeeCumulative>
    {
        /// <summary>
        /// Each fluent call adds to or overwrites one setting in the model, so the order of the
        /// property blocks below does not change the result. A second call that sets the same
        /// setting on the same property would replace the earlier one.
        /// </summary>
        public void Configure(EntityTypeBuilder<SgtblEmployeeCumulative> entity)
        {
            // Explicit table name. Without it EF would derive the table name by convention from
            // the DbSet or class name, neither of which carries the sgtbl_ prefix.
            entity.ToTable("sgtbl_EmployeeCumulative");

            // Composite key in the order Reference, then EndOfTaxYear. The anonymous-type member
            // names are only labels; the order of the properties is what defines the key. A second
            // row with the same Reference and EndOfTaxYear pair is rejected by the database.
            // HasName fixes the key constraint's name as PrimaryKey.
            entity.HasKey(e => new { Reference = e.Reference, EndOfTaxYear = e.EndOfTaxYear })
                .HasName("PrimaryKey");

            // Non-unique index, since IsUnique is not called, so many rows may share a NicholPaid
            // value. Its name equals the column name set further down, but the two are set
            // independently: renaming the column leaves this index name as written here.
            entity.HasIndex(e => e.NicholPaid)
                .HasName("NICHolPaid");

            // Index on Reference alone. EF would otherwise add an index for the foreign-key column
            // by convention; declaring it here fixes its name to the same string used as the
            // constraint name at the end of this method.
            entity.HasIndex(e => e.Reference)
                .HasName("sgtbl_EmployeeDetailssgtbl_EmployeeCumulative");

            // HasDefaultValueSql marks Reference as generated on add. On insert, if Reference
            // still holds its CLR default, EF leaves it out of the INSERT, the database supplies
            // 0, and EF reads the stored value back. Because Reference is also the foreign key,
            // that 0 must match an existing parent row. Setting ReferenceNavigation lets EF copy
            // the parent's key into Reference before saving.
            entity.Property(e => e.Reference).HasDefaultValueSql("0");

            // Most properties from here on follow this pattern. HasColumnName is used where the
            // column's capitalisation differs from the property name (ActualNirebate maps to
            // ActualNIRebate). HasDefaultValueSql("0") makes the database fill 0 for a column EF
            // omits on insert. For example, a value left at 0, or at null if the property type is
            // nullable, is left out of the INSERT and stored as 0, while 5 is sent and stored as
            // 5.
            entity.Property(e => e.ActualNirebate)
                .HasColumnName("ActualNIRebate")
                .HasDefaultValueSql("0");

            entity.Property(e => e.AdjustedTaxPaidTd)
                .HasColumnName("AdjustedTaxPaidTD")
                .HasDefaultValueSql("0");

            entity.Property(e => e.ApcamountTd)
                .HasColumnName("APCAmountTD")
                .HasDefaultValueSql("0");

            entity.Property(e => e.AvcamountTd)
                .HasColumnName("AVCAmountTD")
                .HasDefaultValueSql("0");

            entity.Property(e => e.CashRndBf)
                .HasColumnName("CashRndBF")
                .HasDefaultValueSql("0");

            entity.Property(e => e.Class1Acars)
                .HasColumnName("Class1ACars")
                .HasDefaultValueSql("0");

            entity.Property(e => e.Class1Afuel)
                .HasColumnName("Class1AFuel")
                .HasDefaultValueSql("0");

            entity.Property(e => e.ConOutEarnsTd)
                .HasColumnName("ConOutEarnsTD")
                .HasDefaultValueSql("0");

            entity.Property(e => e.ConOutEmployeeNictd)
                .HasColumnName("ConOutEmployeeNICTD")
                .HasDefaultValueSql("0");

            entity.Property(e => e.DirActEerebateLastNi)
                .HasColumnName("DirActEERebateLastNI")
                .HasDefaultValueSql("0");

            entity.Property(e => e.DirActEerebateLastNiasEe)
                .HasColumnName("DirActEERebateLastNIAsEE")
                .HasDefaultValueSql("0");

            entity.Property(e => e.DirEarnsAsEe)
                .HasColumnName("DirEarnsAsEE")
                .HasDefaultValueSql("0");

            // DirEarnsCur and its three Prv siblings need no HasColumnName, because EF's
            // convention already maps each property to a column spelled exactly like the property.
            // All four are configured identically.
            entity.Property(e => e.DirEarnsCur).HasDefaultValueSql("0");

            entity.Property(e => e.DirEarnsPrv1).HasDefaultValueSql("0");

            entity.Property(e => e.DirEarnsPrv2).HasDefaultValueSql("0");

            entity.Property(e => e.DirEarnsPrv3).HasDefaultValueSql("0");

            entity.Property(e => e.DirEenicasEe)
                .HasColumnName("DirEENICAsEE")
                .HasDefaultValueSql("0");

            // Another Cur/Prv1/Prv2/Prv3 set, but here the explicit names are required. By
            // convention EF would look for a column spelled DirEeniccur, not DirEENICCur.
            entity.Property(e => e.DirEeniccur)
                .HasColumnName("DirEENICCur")
                .HasDefaultValueSql("0");

            entity.Property(e => e.DirEenicprv1)
                .HasColumnName("DirEENICPrv1")
                .HasDefaultValueSql("0");

            entity.Property(e => e.DirEenicprv2)
                .HasColumnName("DirEENICPrv2")
                .HasDefaultValueSql("0");

            entity.Property(e => e.DirEenicprv3)
                .HasColumnName("DirEENICPrv3")
                .HasDefaultValueSql("0");

            entity.Property(e => e.DirEerebateAsEe)
                .HasColumnName("DirEERebateAsEE")
                .HasDefaultValueSql("0");

            entity.Property(e => e.DirEerebateCur)
                .HasColumnName("DirEERebateCur")
                .HasDefaultValueSql("0");

            entity.Property(e => e.DirEerebatePrv1)
                .HasColumnName("DirEERebatePrv1")
                .HasDefaultValueSql("0");

            entity.Property(e => e.DirEerebatePrv2)
                .HasColumnName("DirEERebatePrv2")
                .HasDefaultValueSql("0");

            entity.Property(e => e.DirEerebatePrv3)
                .HasColumnName("DirEERebatePrv3")
                .HasDefaultValueSql("0");

            // Same four-slot layout as the DirEenic columns above, with its own column names and
            // the same 0 default, so each slot can be inserted without a value.
            entity.Property(e => e.DirErnicasEe)
                .HasColumnName("DirERNICAsEE")
                .HasDefaultValueSql("0");

            entity.Property(e => e.DirErniccur)
                .HasColumnName("DirERNICCur")
                .HasDefaultValueSql("0");

            entity.Property(e => e.DirErnicprv1)
                .HasColumnName("DirERNICPrv1")
                .HasDefaultValueSql("0");

            entity.Property(e => e.DirErnicprv2)
                .HasColumnName("DirERNICPrv2")
                .HasDefaultValueSql("0");

            entity.Property(e => e.DirErnicprv3)
                .HasColumnName("DirERNICPrv3")
                .HasDefaultValueSql("0");

            entity.Property(e => e.DirErrebateAsEe)
                .HasColumnName("DirERRebateAsEE")
                .HasDefaultValueSql("0");

            entity.Property(e => e.DirErrebateCur)
                .HasColumnName("DirERRebateCur")
                .HasDefaultValueSql("0");

            entity.Property(e => e.DirErrebatePrv1)
                .HasColumnName("DirERRebatePrv1")
                .HasDefaultValueSql("0");

            entity.Property(e => e.DirErrebatePrv2)
                .HasColumnName("DirERRebatePrv2")
                .HasDefaultValueSql("0");

            entity.Property(e => e.DirErrebatePrv3)
                .HasColumnName("DirERRebatePrv3")
                .HasDefaultValueSql("0");

            entity.Property(e => e.DirGrossAsEe)
                .HasColumnName("DirGrossAsEE")
                .HasDefaultValueSql("0");

            entity.Property(e => e.DirGrossCur).HasDefaultValueSql("0");

            entity.Property(e => e.DirGrossLastNi)
                .HasColumnName("DirGrossLastNI")
                .HasDefaultValueSql("0");

            entity.Property(e => e.DirGrossPrv1).HasDefaultValueSql("0");

            entity.Property(e => e.DirGrossPrv2).HasDefaultValueSql("0");

            entity.Property(e => e.DirGrossPrv3).HasDefaultValueSql("0");

            // DirHasApp and the four DirNicont columns are mapped to SQL Server bit and have no
            // database default. EF therefore includes them in every INSERT with whatever the
            // property holds, false included; unlike the numeric columns, an unset value is not
            // replaced by the database.
            entity.Property(e => e.DirHasApp)
                .HasColumnName("DirHasAPP")
                .HasColumnType("bit");

            // The four DirNicat strings are capped at 50 characters in the model, which sets the
            // column size in any schema EF generates. EF neither trims nor checks longer values on
            // save, so a 51-character string is passed to the database as is.
            entity.Property(e => e.DirNicatCurrent)
                .HasColumnName("DirNICatCurrent")
                .HasMaxLength(50);

            entity.Property(e => e.DirNicatPrv1)
                .HasColumnName("DirNICatPrv1")
                .HasMaxLength(50);

            entity.Property(e => e.DirNicatPrv2)
                .HasColumnName("DirNICatPrv2")
                .HasMaxLength(50);

            entity.Property(e => e.DirNicatPrv3)
                .HasColumnName("DirNICatPrv3")
                .HasMaxLength(50);

            // Same bit mapping as DirHasApp, one column per Cur/Prv slot, matching the four-slot
            // layout of the earnings and contribution columns.
            entity.Property(e => e.DirNicontCurrent)
                .HasColumnName("DirNIContCurrent")
                .HasColumnType("bit");

            entity.Property(e => e.DirNicontPrv1)
                .HasColumnName("DirNIContPrv1")
                .HasColumnType("bit");

            entity.Property(e => e.DirNicontPrv2)
                .HasColumnName("DirNIContPrv2")
                .HasColumnType("bit");

            entity.Property(e => e.DirNicontPrv3)
                .HasColumnName("DirNIContPrv3")
                .HasColumnType("bit");

            entity.Property(e => e.DirPrimaryRebateAsEe)
                .HasColumnName("DirPrimaryRebateAsEE")
                .HasDefaultValueSql("0");

            entity.Property(e => e.DirRebateLastNi)
                .HasColumnName("DirRebateLastNI")
                .HasDefaultValueSql("0");

            entity.Property(e => e.DirRebateLastNiasEe)
                .HasColumnName("DirRebateLastNIAsEE")
                .HasDefaultValueSql("0");

            entity.Property(e => e.DirSecondaryRebateAsEe)
                .HasColumnName("DirSecondaryRebateAsEE")
                .HasDefaultValueSql("0");

            // The casing differs in the middle of the name as well (Drniable against DRNiable), so
            // the explicit column name is needed even though the first letters already match.
            entity.Property(e => e.DrniablePaidTd)
                .HasColumnName("DRNiablePaidTD")
                .HasDefaultValueSql("0");

            entity.Property(e => e.DrpaidTd)
                .HasColumnName("DRPaidTD")
                .HasDefaultValueSql("0");

            entity.Property(e => e.EmployeeNictd)
                .HasColumnName("EmployeeNICTD")
                .HasDefaultValueSql("0");

            // Property and column names match here, so only the 0 default is configured.
            entity.Property(e => e.EmployeeRebate).HasDefaultValueSql("0");

            entity.Property(e => e.EmployerApcamountTd)
                .HasColumnName("EmployerAPCAmountTD")
                .HasDefaultValueSql("0");

            entity.Property(e => e.EmployerNictd)
                .HasColumnName("EmployerNICTD")
                .HasDefaultValueSql("0");

            entity.Property(e => e.EmployerRebate).HasDefaultValueSql("0");

            entity.Property(e => e.EmployersClass1Atd)
                .HasColumnName("EmployersClass1ATD")
                .HasDefaultValueSql("0");

            entity.Property(e => e.ForeignTaxCreditTd)
                .HasColumnName("ForeignTaxCreditTD")
                .HasDefaultValueSql("0");

            entity.Property(e => e.HolPayTd)
                .HasColumnName("HolPayTD")
                .HasDefaultValueSql("0");

            entity.Property(e => e.HolidayFund).HasDefaultValueSql("0");

            entity.Property(e => e.HolidayFundPaidByEmployer).HasDefaultValueSql("0");

            entity.Property(e => e.NetPayTd)
                .HasColumnName("NetPayTD")
                .HasDefaultValueSql("0");

            // The twelve NICEarnsTo columns come in six pairs: a plain column followed by its AsEE
            // counterpart. Every column in each pair has its own explicit name and the same 0
            // default.
            entity.Property(e => e.NicearnsToEeEt)
                .HasColumnName("NICEarnsToEeET")
                .HasDefaultValueSql("0");

            entity.Property(e => e.NicearnsToEeEtasEe)
                .HasColumnName("NICEarnsToEeETAsEE")
                .HasDefaultValueSql("0");

            entity.Property(e => e.NicearnsToErEt)
                .HasColumnName("NICEarnsToErET")
                .HasDefaultValueSql("0");

            entity.Property(e => e.NicearnsToErEtasEe)
                .HasColumnName("NICEarnsToErETAsEE")
                .HasDefaultValueSql("0");

            entity.Property(e => e.NicearnsToEt)
                .HasColumnName("NICEarnsToET")
                .HasDefaultValueSql("0");

            entity.Property(e => e.NicearnsToEtasEe)
                .HasColumnName("NICEarnsToETAsEE")
                .HasDefaultValueSql("0");

            entity.Property(e => e.NicearnsToLel)
                .HasColumnName("NICEarnsToLEL")
                .HasDefaultValueSql("0");

            entity.Property(e => e.NicearnsToLelasEe)
                .HasColumnName("NICEarnsToLELAsEE")
                .HasDefaultValueSql("0");

            entity.Property(e => e.NicearnsToUap)
                .HasColumnName("NICEarnsToUAP")
                .HasDefaultValueSql("0");

            entity.Property(e => e.NicearnsToUapasEe)
                .HasColumnName("NICEarnsToUAPAsEE")
                .HasDefaultValueSql("0");

            entity.Property(e => e.NicearnsToUel)
                .HasColumnName("NICEarnsToUEL")
                .HasDefaultValueSql("0");

            entity.Property(e => e.NicearnsToUelasEe)
                .HasColumnName("NICEarnsToUELAsEE")
                .HasDefaultValueSql("0");

            entity.Property(e => e.NicgrossTd)
                .HasColumnName("NICGrossTD")
                .HasDefaultValueSql("0");

            entity.Property(e => e.NicholP14)
                .HasColumnName("NICHolP14")
                .HasDefaultValueSql("0");

            // This is the column covered by the NICHolPaid index declared near the top of this
            // method.
            entity.Property(e => e.NicholPaid)
                .HasColumnName("NICHolPaid")
                .HasDefaultValueSql("0");

            entity.Property(e => e.NicholPaidNotConOut)
                .HasColumnName("NICHolPaidNotConOut")
                .HasDefaultValueSql("0");

            entity.Property(e => e.NicholRecovd)
                .HasColumnName("NICHolRecovd")
                .HasDefaultValueSql("0");

            // HasColumnName repeats the property name here, so it has the same effect that EF's
            // naming convention would have.
            entity.Property(e => e.P45Gross)
                .HasColumnName("P45Gross")
                .HasDefaultValueSql("0");

            entity.Property(e => e.P45Tax)
                .HasColumnName("P45Tax")
                .HasDefaultValueSql("0");

            entity.Property(e => e.PensionableHrsTd)
                .HasColumnName("PensionableHrsTD")
                .HasDefaultValueSql("0");

            entity.Property(e => e.PensionableTd)
                .HasColumnName("PensionableTD")
                .HasDefaultValueSql("0");

            entity.Property(e => e.PensnEmployeeTd)
                .HasColumnName("PensnEmployeeTD")
                .HasDefaultValueSql("0");

            entity.Property(e => e.PensnEmployerTd)
                .HasColumnName("PensnEmployerTD")
                .HasDefaultValueSql("0");

            entity.Property(e => e.PglrpaidTd)
                .HasColumnName("PGLRPaidTD")
                .HasDefaultValueSql("0");

            entity.Property(e => e.PrimaryRebate).HasDefaultValueSql("0");

            entity.Property(e => e.QualifyingEarningsTd)
                .HasColumnName("QualifyingEarningsTD")
                .HasDefaultValueSql("0");

            entity.Property(e => e.SalarySacTd)
                .HasColumnName("SalarySacTD")
                .HasDefaultValueSql("0");

            entity.Property(e => e.SapniccompTd)
                .HasColumnName("SAPNICCompTD")
                .HasDefaultValueSql("0");

            entity.Property(e => e.SappaidTd)
                .HasColumnName("SAPPaidTD")
                .HasDefaultValueSql("0");

            entity.Property(e => e.SaprecovdTd)
                .HasColumnName("SAPRecovdTD")
                .HasDefaultValueSql("0");

            // Sapwks follows the same rule as the money columns: left at its CLR default on a new
            // row, it is omitted from the INSERT and stored as 0.
            entity.Property(e => e.Sapwks)
                .HasColumnName("SAPWks")
                .HasDefaultValueSql("0");

            entity.Property(e => e.SecondaryRebate).HasDefaultValueSql("0");

            entity.Property(e => e.ShPpniccompTd)
                .HasColumnName("ShPPNICCompTD")
                .HasDefaultValueSql("0");

            entity.Property(e => e.ShPppaidTd)
                .HasColumnName("ShPPPaidTD")
                .HasDefaultValueSql("0");

            entity.Property(e => e.ShPprecovdTd)
                .HasColumnName("ShPPRecovdTD")
                .HasDefaultValueSql("0");

            entity.Property(e => e.ShPpwks)
                .HasColumnName("ShPPWks")
                .HasDefaultValueSql("0");

            entity.Property(e => e.SlrpaidTd)
                .HasColumnName("SLRPaidTD")
                .HasDefaultValueSql("0");

            entity.Property(e => e.SmpniccompTd)
                .HasColumnName("SMPNICCompTD")
                .HasDefaultValueSql("0");

            entity.Property(e => e.SmppaidTd)
                .HasColumnName("SMPPaidTD")
                .HasDefaultValueSql("0");

            entity.Property(e => e.SmprecovdTd)
                .HasColumnName("SMPRecovdTD")
                .HasDefaultValueSql("0");

            entity.Property(e => e.Smpwks)
                .HasColumnName("SMPWks")
                .HasDefaultValueSql("0");

            entity.Property(e => e.SpbpniccompTd)
                .HasColumnName("SPBPNICCompTD")
                .HasDefaultValueSql("0");

            entity.Property(e => e.SpbppaidTd)
                .HasColumnName("SPBPPaidTD")
                .HasDefaultValueSql("0");

            entity.Property(e => e.SpbprecovdTd)
                .HasColumnName("SPBPRecovdTD")
                .HasDefaultValueSql("0");

            entity.Property(e => e.Spbpwks)
                .HasColumnName("SPBPWks")
                .HasDefaultValueSql("0");

            entity.Property(e => e.Sppawks)
                .HasColumnName("SPPAWks")
                .HasDefaultValueSql("0");

            entity.Property(e => e.SppniccompTd)
                .HasColumnName("SPPNICCompTD")
                .HasDefaultValueSql("0");

            entity.Property(e => e.SpppaidTd)
                .HasColumnName("SPPPaidTD")
                .HasDefaultValueSql("0");

            entity.Property(e => e.SpprecovdTd)
                .HasColumnName("SPPRecovdTD")
                .HasDefaultValueSql("0");

            entity.Property(e => e.Sppwks)
                .HasColumnName("SPPWks")
                .HasDefaultValueSql("0");

            // Ssppaid and SsppaidTd map to two separate columns, SSPPaid and SSPPaidTD. Their
            // names differ only by the suffix, so each string must stay paired with its own
            // property.
            entity.Property(e => e.Ssppaid)
                .HasColumnName("SSPPaid")
                .HasDefaultValueSql("0");

            entity.Property(e => e.SsppaidTd)
                .HasColumnName("SSPPaidTD")
                .HasDefaultValueSql("0");

            entity.Property(e => e.Sspwks)
                .HasColumnName("SSPWks")
                .HasDefaultValueSql("0");

            entity.Property(e => e.StdEarnsTd)
                .HasColumnName("StdEarnsTD")
                .HasDefaultValueSql("0");

            entity.Property(e => e.TaxCreditsTd)
                .HasColumnName("TaxCreditsTD")
                .HasDefaultValueSql("0");

            entity.Property(e => e.TaxGrossTd)
                .HasColumnName("TaxGrossTD")
                .HasDefaultValueSql("0");

            // No explicit name is needed, because TaxRefundsWithheldPrev already matches its
            // column, unlike TaxRefundsWithheldTd just below.
            entity.Property(e => e.TaxRefundsWithheldPrev).HasDefaultValueSql("0");

            entity.Property(e => e.TaxRefundsWithheldTd)
                .HasColumnName("TaxRefundsWithheldTD")
                .HasDefaultValueSql("0");

            entity.Property(e => e.TotLoans).HasDefaultValueSql("0");

            entity.Property(e => e.TotalBiKpaymentTd)
                .HasColumnName("TotalBiKPaymentTD")
                .HasDefaultValueSql("0");

            entity.Property(e => e.TotalGrossTd)
                .HasColumnName("TotalGrossTD")
                .HasDefaultValueSql("0");

            entity.Property(e => e.TotalNiableBiKpaymentTd)
                .HasColumnName("TotalNiableBiKPaymentTD")
                .HasDefaultValueSql("0");

            entity.Property(e => e.TotalTaxTd)
                .HasColumnName("TotalTaxTD")
                .HasDefaultValueSql("0");

            entity.Property(e => e.TotalTaxableBiKpaymentTd)
                .HasColumnName("TotalTaxableBiKPaymentTD")
                .HasDefaultValueSql("0");

            entity.Property(e => e.WidowOrphans).HasDefaultValueSql("0");

            // From here on the property names already use the column's capitalisation, so
            // HasColumnName matches what EF's convention would produce. The 0 defaults still apply
            // and follow the same insert rule as the earlier columns.
            entity.Property(e => e.EmployerNICSavedTD)
                .HasColumnName("EmployerNICSavedTD")
                .HasDefaultValueSql("0");

            entity.Property(e => e.SalarySacOtherTD)
                .HasColumnName("SalarySacOtherTD")
                .HasDefaultValueSql("0");

            entity.Property(e => e.SNCPPaidTD)
                .HasColumnName("SNCPPaidTD")
                .HasDefaultValueSql("0");

            entity.Property(e => e.SNCPRecovdTD)
                .HasColumnName("SNCPRecovdTD")
                .HasDefaultValueSql("0");

            entity.Property(e => e.SNCPNICCompTD)
                .HasColumnName("SNCPNICCompTD")
                .HasDefaultValueSql("0");

            entity.Property(e => e.SNCPWks)
                .HasColumnName("SNCPWks")
                .HasDefaultValueSql("0");

            // SPBPNIRWorkplacePostcode and SPBPNIRIsDueToMiscarriage have no default, length or
            // column type configured. Their store types and nullability therefore come from the
            // property types by convention, and EF sends their current values on every insert.
            entity.Property(e => e.SPBPNIRWorkplacePostcode)
                .HasColumnName("SPBPNIRWorkplacePostcode");

            entity.Property(e => e.SPBPNIRIsDueToMiscarriage)
                .HasColumnName("SPBPNIRIsDueToMiscarriage");

            // The three SPBPNIR amounts below return to the 0-default pattern, so a new row that
            // leaves them unset stores 0 in each.
            entity.Property(e => e.SPBPNIRPaidTD)
                .HasColumnName("SPBPNIRPaidTD")
                .HasDefaultValueSql("0");

            entity.Property(e => e.SPBPNIRRecovdTD)
                .HasColumnName("SPBPNIRRecovdTD")
                .HasDefaultValueSql("0");

            entity.Property(e => e.SPBPNIRNICCompTD)
                .HasColumnName("SPBPNIRNICCompTD")
                .HasDefaultValueSql("0");

            // Each row points to one parent through Reference, and the parent reaches all of its
            // rows through its SgtblEmployeeCumulative collection; EF fixes up both sides when
            // either is loaded or assigned. Reference is part of the primary key and so is
            // required, which makes EF's conventional delete behaviour Cascade: deleting a parent
            // through EF also deletes its rows. HasConstraintName gives the foreign key the same
            // name as the Reference index declared above.
            entity.HasOne(d => d.ReferenceNavigation)
                .WithMany(p => p.SgtblEmployeeCumulative)
                .HasForeignKey(d => d.Reference)
                .HasConstraintName("sgtbl_EmployeeDetailssgtbl_EmployeeCumulative");
        }
    }
}
