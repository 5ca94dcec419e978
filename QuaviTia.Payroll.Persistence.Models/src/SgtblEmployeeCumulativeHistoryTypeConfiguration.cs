/*
 * Maps the employee cumulative history entity onto the sgtbl_EmployeeCumulativeHistory table for
 * Entity Framework Core. Its key, HistoryRef, is a 24-character value the application supplies.
 * The same column is also the foreign key to the matching SgtblUpdateStatus row, so the two tables
 * share one key in a one-to-one link. Every property set here except the key and the two NIR
 * workplace and miscarriage properties gets a database default of 0. Configure only records
 * settings on the builder and touches no data.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace QuaviTia.Payroll.Persistence.Models
{
    /// <summary>
    /// The mapping takes effect only once this configuration is applied to the context's model
    /// builder; until then the table, key and relationship settings below are unknown to the model.
    /// </summary>
    internal class SgtblEmployeeCumulativeHistoryTypeConfiguration : IEntityTypeConfiguration<SgtblEmployeeCumulativeHistory>
    {
        public void Configure(EntityTypeBuilder<SgtblEmployeeCumulativeHistory> entity)
        {
            // Naming the table explicitly stops EF Core from using its convention-based name,
            // which need not match the existing sgtbl_ table.
            entity.ToTable("sgtbl_EmployeeCumulativeHistory");

            // The constraint name "PrimaryKey" affects only schema that EF creates or migrates.
            // Renaming it changes what migrations emit, not how rows are read or saved.
            entity.HasKey(e => e.HistoryRef)
                .HasName("PrimaryKey");

            // This unique index covers the same column as the primary key and has the same name as
            // the foreign key constraint at the end of Configure. Changing either name changes the
            // index or constraint that migrations create or drop.
            entity.HasIndex(e => e.HistoryRef)
                .HasName("sgtbl_UpdateStatussgtbl_EmployeeCumulativeHistory")
                .IsUnique();

            // ValueGeneratedNever makes EF Core insert whatever HistoryRef the entity holds, so
            // the caller must set it first. Because it is also the foreign key, it must equal an
            // existing SgtblUpdateStatus.HistoryRef.
            entity.Property(e => e.HistoryRef).HasMaxLength(24).ValueGeneratedNever();

            // HasDefaultValueSql("0") puts a DEFAULT 0 on the column, so an INSERT that leaves the
            // column out stores 0. The same pattern repeats for each total and week count that
            // follows.
            entity.Property(e => e.AdjustedTaxPaidTd).HasColumnName("AdjustedTaxPaidTD").HasDefaultValueSql("0");

            // Explicit column names make the generated SQL use the stored spelling. For example,
            // the property ApcemployeeTd is written and read as APCEmployeeTD rather than a name
            // derived from the property.
            entity.Property(e => e.ApcemployeeTd).HasColumnName("APCEmployeeTD").HasDefaultValueSql("0");

            entity.Property(e => e.ApcemployerTd).HasColumnName("APCEmployerTD").HasDefaultValueSql("0");

            entity.Property(e => e.DrniablePaidTd).HasColumnName("DRNiablePaidTD").HasDefaultValueSql("0");

            entity.Property(e => e.DrpaidTd).HasColumnName("DRPaidTD").HasDefaultValueSql("0");

            entity.Property(e => e.EmployeeNictd).HasColumnName("EmployeeNICTD").HasDefaultValueSql("0");

            entity.Property(e => e.EmployerNictd).HasColumnName("EmployerNICTD").HasDefaultValueSql("0");

            entity.Property(e => e.EmployersClass1Atd).HasColumnName("EmployersClass1ATD").HasDefaultValueSql("0");

            entity.Property(e => e.ForeignTaxCreditTd).HasColumnName("ForeignTaxCreditTD").HasDefaultValueSql("0");

            entity.Property(e => e.HolPayTd).HasColumnName("HolPayTD").HasDefaultValueSql("0");

            entity.Property(e => e.NetPayTd).HasColumnName("NetPayTD").HasDefaultValueSql("0");

            entity.Property(e => e.NicearnsToEt).HasColumnName("NICEarnsToET").HasDefaultValueSql("0");

            entity.Property(e => e.NicearnsToLel).HasColumnName("NICEarnsToLEL").HasDefaultValueSql("0");

            entity.Property(e => e.NicearnsToUap).HasColumnName("NICEarnsToUAP").HasDefaultValueSql("0");

            entity.Property(e => e.NicearnsToUel).HasColumnName("NICEarnsToUEL").HasDefaultValueSql("0");

            entity.Property(e => e.NicgrossTd).HasColumnName("NICGrossTD").HasDefaultValueSql("0");

            entity.Property(e => e.P45Gross).HasColumnName("P45Gross").HasDefaultValueSql("0");

            entity.Property(e => e.P45Tax).HasColumnName("P45Tax").HasDefaultValueSql("0");

            entity.Property(e => e.PensnEmployeeTd).HasColumnName("PensnEmployeeTD").HasDefaultValueSql("0");

            entity.Property(e => e.PensnEmployerTd).HasColumnName("PensnEmployerTD").HasDefaultValueSql("0");

            entity.Property(e => e.PglrpaidTd).HasColumnName("PGLRPaidTD").HasDefaultValueSql("0");

            entity.Property(e => e.SalarySacTd).HasColumnName("SalarySacTD").HasDefaultValueSql("0");

            entity.Property(e => e.SapniccompTd).HasColumnName("SAPNICCompTD").HasDefaultValueSql("0");

            entity.Property(e => e.SappaidTd).HasColumnName("SAPPaidTD").HasDefaultValueSql("0");

            entity.Property(e => e.SaprecovdTd).HasColumnName("SAPRecovdTD").HasDefaultValueSql("0");

            entity.Property(e => e.Sapwks).HasColumnName("SAPWks").HasDefaultValueSql("0");

            entity.Property(e => e.ShPpniccompTd).HasColumnName("ShPPNICCompTD").HasDefaultValueSql("0");

            entity.Property(e => e.ShPppaidTd).HasColumnName("ShPPPaidTD").HasDefaultValueSql("0");

            entity.Property(e => e.ShPprecovdTd).HasColumnName("ShPPRecovdTD").HasDefaultValueSql("0");

            entity.Property(e => e.ShPpwks).HasColumnName("ShPPWks").HasDefaultValueSql("0");

            entity.Property(e => e.SlrpaidTd).HasColumnName("SLRPaidTD").HasDefaultValueSql("0");

            entity.Property(e => e.SmpniccompTd).HasColumnName("SMPNICCompTD").HasDefaultValueSql("0");

            entity.Property(e => e.SmppaidTd).HasColumnName("SMPPaidTD").HasDefaultValueSql("0");

            entity.Property(e => e.SmprecovdTd).HasColumnName("SMPRecovdTD").HasDefaultValueSql("0");

            entity.Property(e => e.Smpwks).HasColumnName("SMPWks").HasDefaultValueSql("0");

            entity.Property(e => e.SpbpniccompTd).HasColumnName("SPBPNICCompTD").HasDefaultValueSql("0");

            entity.Property(e => e.SpbppaidTd).HasColumnName("SPBPPaidTD").HasDefaultValueSql("0");

            entity.Property(e => e.SpbprecovdTd).HasColumnName("SPBPRecovdTD").HasDefaultValueSql("0");

            entity.Property(e => e.Spbpwks).HasColumnName("SPBPWks").HasDefaultValueSql("0");

            entity.Property(e => e.Sppawks).HasColumnName("SPPAWks").HasDefaultValueSql("0");

            entity.Property(e => e.SppniccompTd).HasColumnName("SPPNICCompTD").HasDefaultValueSql("0");

            entity.Property(e => e.SpppaidTd).HasColumnName("SPPPaidTD").HasDefaultValueSql("0");

            entity.Property(e => e.SpprecovdTd).HasColumnName("SPPRecovdTD").HasDefaultValueSql("0");

            entity.Property(e => e.Sppwks).HasColumnName("SPPWks").HasDefaultValueSql("0");

            // Ssppaid and SsppaidTd are separate columns, SSPPaid and SSPPaidTD. Both are mapped,
            // and each gets its own default.
            entity.Property(e => e.Ssppaid).HasColumnName("SSPPaid").HasDefaultValueSql("0");

            entity.Property(e => e.SsppaidTd).HasColumnName("SSPPaidTD").HasDefaultValueSql("0");

            entity.Property(e => e.Sspwks).HasColumnName("SSPWks").HasDefaultValueSql("0");

            entity.Property(e => e.StdEarnsTd).HasColumnName("StdEarnsTD").HasDefaultValueSql("0");

            entity.Property(e => e.TaxGrossTd).HasColumnName("TaxGrossTD").HasDefaultValueSql("0");

            entity.Property(e => e.TotalBiKpaymentTd).HasColumnName("TotalBiKPaymentTD").HasDefaultValueSql("0");

            entity.Property(e => e.TotalGrossTd).HasColumnName("TotalGrossTD").HasDefaultValueSql("0");

            entity.Property(e => e.TotalNiableBiKpaymentTd).HasColumnName("TotalNiableBiKPaymentTD").HasDefaultValueSql("0");

            entity.Property(e => e.TotalTaxTd).HasColumnName("TotalTaxTD").HasDefaultValueSql("0");

            entity.Property(e => e.TotalTaxableBiKpaymentTd).HasColumnName("TotalTaxableBiKPaymentTD").HasDefaultValueSql("0");

            // From here on the calls are chained over several lines, but the effect is the same as
            // above: an explicit column name plus a default of 0.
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

            // Unlike the totals, the postcode and the miscarriage flag have no database default.
            // Their stored value is whatever the entity carries when it is inserted.
            entity.Property(e => e.SPBPNIRWorkplacePostcode)
                .HasColumnName("SPBPNIRWorkplacePostcode");

            entity.Property(e => e.SPBPNIRIsDueToMiscarriage)
                .HasColumnName("SPBPNIRIsDueToMiscarriage");

            // The NIR paid, recovered and NIC compensation totals return to the default-0 pattern.
            entity.Property(e => e.SPBPNIRPaidTD)
                .HasColumnName("SPBPNIRPaidTD")
                .HasDefaultValueSql("0");

            entity.Property(e => e.SPBPNIRRecovdTD)
                .HasColumnName("SPBPNIRRecovdTD")
                .HasDefaultValueSql("0");
            
            entity.Property(e => e.SPBPNIRNICCompTD)
                .HasColumnName("SPBPNIRNICCompTD")
                .HasDefaultValueSql("0");
            
            // This sets up a one-to-one link in which this entity is the dependent. Its HistoryRef
            // serves as both primary key and foreign key pointing at SgtblUpdateStatus.HistoryRef,
            // so each status row can have at most one history row. The status row must exist
            // before the history row is inserted, or the database constraint rejects the insert.
            // The constraint name matters only to migrations.
            entity.HasOne(d => d.HistoryRefNavigation)
                .WithOne(p => p.SgtblEmployeeCumulativeHistory)
                .HasForeignKey<SgtblEmployeeCumulativeHistory>(d => d.HistoryRef)
                .HasPrincipalKey<SgtblUpdateStatus>(p => p.HistoryRef)
                .HasConstraintName("sgtbl_UpdateStatussgtbl_EmployeeCumulativeHistory");
        }
    }
}
