/*
 * Maps the SgtblUpdateStatus entity onto the sgtbl_UpdateStatus table for Entity Framework Core.
 * It sets a composite primary key, a unique index and several single-column indexes. It also sets
 * column names, types, lengths and database defaults, plus the foreign key that ties each row to
 * its parent through Reference. Configure only records metadata on the builder it is given. It
 * takes effect when the context's model builder applies this configuration, and it shapes both the
 * queries and any migrations generated from the model.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace QuaviTia.Payroll.Persistence.Models
{
    /// <summary>
    /// Internal, so only code in this assembly can construct it and hand it to the model builder.
    /// </summary>
    internal class SgtblUpdateStatusTypeConfiguration : IEntityTypeConfiguration<SgtblUpdateStatus>
    {
        /// <summary>
        /// Every call below adds to the same builder, so the order of the property calls does not
        /// matter, but a second call for the same property overrides the earlier settings.
        /// </summary>
        public void Configure(EntityTypeBuilder<SgtblUpdateStatus> entity)
        {
            entity.ToTable("sgtbl_UpdateStatus");

            // A row is identified by Reference together with both period dates, so the same
            // Reference may appear once for each distinct PeriodStart and PeriodEnd pair.
            // Inserting a second row with all three values equal fails at the database.
            entity.HasKey(e => new { e.Reference, e.PeriodStart, e.PeriodEnd })
                .HasName("PrimaryKey");

            // Unique, so no two rows may share a HistoryRef, even across different References or
            // periods. A duplicate makes the save fail with a database error.
            entity.HasIndex(e => e.HistoryRef)
                .HasName("HistoryRef")
                .IsUnique();

            // These single-column indexes only speed lookups and enforce nothing, so removing one
            // changes performance, not behaviour.
            entity.HasIndex(e => e.PaymentPeriod)
                .HasName("PaymentPeriod");

            entity.HasIndex(e => e.PeriodEnd)
                .HasName("PeriodEnd");

            entity.HasIndex(e => e.PeriodStart)
                .HasName("PeriodStart");

            entity.HasIndex(e => e.ProcessDate)
                .HasName("ProcessDate");

            entity.HasIndex(e => e.Reference)
                .HasName("Reference");

            // Required makes the column NOT NULL, and the length caps the generated column at 24
            // characters. Entity Framework Core does not check the length before sending, so
            // longer text is left to the database to reject.
            entity.Property(e => e.HistoryRef)
                .IsRequired()
                .HasMaxLength(24);

            // With a SQL default, Entity Framework Core leaves the column out of an INSERT when
            // the property holds its CLR default, and the database fills it instead. For example,
            // a new row with Reference 0 gets its value from this expression rather than from the
            // entity.
            entity.Property(e => e.Reference).HasDefaultValueSql("0");

            // Column names are set where the database casing differs from the property name, for
            // example ApcamountCur maps to APCAmountCur. Queries against the table must use the
            // database spelling.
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

            // These flag columns are stored as bit and made NOT NULL. The default expression is
            // passed through unchanged to the generated DDL.
            entity.Property(e => e.CsaExportPerformed)
                .IsRequired()
                .HasColumnType("bit")
                .HasDefaultValueSql("No");

            // Only a maximum length is set here, so nullability follows the property's CLR type.
            entity.Property(e => e.ChequeNo).HasMaxLength(8);

            entity.Property(e => e.EbankPostFlag)
                .IsRequired()
                .HasColumnType("bit")
                .HasColumnName("EBankPostFlag")
                .HasDefaultValueSql("No");

            entity.Property(e => e.EmployeePensCur).HasDefaultValueSql("0");

            entity.Property(e => e.EmployeePensHol).HasDefaultValueSql("0");

            entity.Property(e => e.EmployerApcamountCur).HasDefaultValueSql("0").HasColumnName("EmployerAPCAmountCur");

            entity.Property(e => e.EmployerApcamountHol).HasDefaultValueSql("0").HasColumnName("EmployerAPCAmountHol");

            entity.Property(e => e.EmployerPensCur).HasDefaultValueSql("0");

            entity.Property(e => e.EmployerPensHol).HasDefaultValueSql("0");

            // Only the column name is mapped. There is no default, so the value sent on insert is
            // whatever the entity holds.
            entity.Property(e => e.EndPiwdate)
                .HasColumnName("EndPIWDate");

            entity.Property(e => e.FinalPayRun)
                .IsRequired()
                .HasColumnType("bit")
                .HasDefaultValueSql("No");

            entity.Property(e => e.HolBase).HasDefaultValueSql("0");

            entity.Property(e => e.HolPay).HasDefaultValueSql("0");

            entity.Property(e => e.HolPrd).HasDefaultValueSql("0");

            // Stored as bit without IsRequired or a default, so whether the column accepts NULL
            // depends on the property's CLR type.
            entity.Property(e => e.InactiveYear).HasColumnType("bit");

            entity.Property(e => e.Leaver).HasColumnType("bit");

            entity.Property(e => e.IncludeOutstandingHolidayFund)
                .IsRequired()
                .HasColumnType("bit")
                .HasDefaultValueSql("No");

            entity.Property(e => e.IncludeOutstandingLoans)
                .IsRequired()
                .HasColumnType("bit")
                .HasDefaultValueSql("No");

            entity.Property(e => e.IncludeOutstandingSxP)
                .IsRequired()
                .HasColumnType("bit")
                .HasDefaultValueSql("No");

            entity.Property(e => e.Manual8Wks).HasColumnType("bit");

            entity.Property(e => e.NicholRecovd)
                .HasColumnName("NICHolRecovd")
                .HasDefaultValueSql("0");

            entity.Property(e => e.Nigross8Wks)
                .HasColumnName("NIGross8Wks")
                .HasDefaultValueSql("0");

            entity.Property(e => e.NlbankPostDate)
                .HasColumnName("NLBankPostDate");

            entity.Property(e => e.NlbankPostReference)
                .HasColumnName("NLBankPostReference")
                .HasMaxLength(9);

            entity.Property(e => e.NlpostReference)
                .HasColumnName("NLPostReference")
                .HasMaxLength(9);

            entity.Property(e => e.NlpostFlag)
                .HasColumnType("bit")
                .HasColumnName("NLPostFlag");

            entity.Property(e => e.NlpostDate).HasColumnName("NLPostDate");

            entity.Property(e => e.OnHoliday).HasColumnType("bit");

            entity.Property(e => e.PaymentMethod).HasMaxLength(15);

            entity.Property(e => e.PaymentPeriod).HasMaxLength(11);

            entity.Property(e => e.PensionableHrsCur).HasDefaultValueSql("0");

            entity.Property(e => e.PensionableHrsHol).HasDefaultValueSql("0");

            entity.Property(e => e.RefundFlag).HasDefaultValueSql("0");

            entity.Property(e => e.Sconref)
                .HasColumnName("SCONRef")
                .HasMaxLength(9);

            entity.Property(e => e.Sapniccomp)
                .HasColumnName("SAPNICComp")
                .HasDefaultValueSql("0");

            entity.Property(e => e.Saprecovd)
                .HasColumnName("SAPRecovd")
                .HasDefaultValueSql("0");

            entity.Property(e => e.Sapwks)
                .HasColumnName("SAPWks")
                .HasDefaultValueSql("0");

            // Unlike the matching Wks column above, this weeks-currently-due column gets no
            // default. Defaults are set column by column, so a new column cannot copy the settings
            // of its neighbours without checking each one.
            entity.Property(e => e.SapweeksCurrentlyDue).HasColumnName("SAPWeeksCurrentlyDue");

            // Required and stored as bit like the flags above, but its default expression is "0".
            entity.Property(e => e.SelForHistReport)
                .IsRequired()
                .HasColumnType("bit")
                .HasDefaultValueSql("0");

            entity.Property(e => e.ShPpniccomp)
                .HasColumnName("ShPPNICComp")
                .HasDefaultValueSql("0");

            entity.Property(e => e.ShPprecovd)
                .HasColumnName("ShPPRecovd")
                .HasDefaultValueSql("0");

            entity.Property(e => e.ShPpweeksCurrentlyDue)
                .HasColumnName("ShPPWeeksCurrentlyDue")
                .HasDefaultValueSql("0");

            entity.Property(e => e.ShPpwks)
                .HasColumnName("ShPPWks")
                .HasDefaultValueSql("0");

            entity.Property(e => e.SmpweeksCurrentlyDue).HasColumnName("SMPWeeksCurrentlyDue");

            entity.Property(e => e.Smpniccomp)
                .HasColumnName("SMPNICComp")
                .HasDefaultValueSql("0");

            entity.Property(e => e.Smprecovd)
                .HasColumnName("SMPRecovd")
                .HasDefaultValueSql("0");

            entity.Property(e => e.Smpwks)
                .HasColumnName("SMPWks")
                .HasDefaultValueSql("0");

            entity.Property(e => e.Sncpwks)
                .HasColumnName("SNCPWks")
                .HasDefaultValueSql("0");

            entity.Property(e => e.Sncprecovd)
                .HasColumnName("SNCPRecovd")
                .HasDefaultValueSql("0");

            entity.Property(e => e.Sncpniccomp)
                .HasColumnName("SNCPNICComp")
                .HasDefaultValueSql("0");

            // The SNCP and SPBP weeks-currently-due columns have a "0" default, while the SAP,
            // SMP, SPPA and SPP ones do not.
            entity.Property(e => e.SncpweeksCurrentlyDue).HasColumnName("SNCPWeeksCurrentlyDue").HasDefaultValueSql("0");

            entity.Property(e => e.Spbpniccomp)
                .HasColumnName("SPBPNICComp")
                .HasDefaultValueSql("0");

            entity.Property(e => e.Spbprecovd)
                .HasColumnName("SPBPRecovd")
                .HasDefaultValueSql("0");

            entity.Property(e => e.SpbpweeksCurrentlyDue).HasColumnName("SPBPWeeksCurrentlyDue").HasDefaultValueSql("0");

            entity.Property(e => e.Spbpwks)
                .HasColumnName("SPBPWks")
                .HasDefaultValueSql("0");

            entity.Property(e => e.Sppawks)
                .HasColumnName("SPPAWks")
                .HasDefaultValueSql("0");

            entity.Property(e => e.Sppniccomp).HasDefaultValueSql("0");

            // Name mapping only, with no default, so an omitted value depends on the column's
            // nullability.
            entity.Property(e => e.SppaweeksCurrentlyDue)
                .HasColumnName("SPPAWeeksCurrentlyDue");

            entity.Property(e => e.Spprecovd)
                .HasColumnName("SPPRecovd")
                .HasDefaultValueSql("0");

            entity.Property(e => e.SppweeksCurrentlyDue)
                .HasColumnName("SPPWeeksCurrentlyDue");

            entity.Property(e => e.Sppwks)
                .HasColumnName("SPPWks")
                .HasDefaultValueSql("0");

            entity.Property(e => e.Sspband)
                .HasColumnName("SSPBand")
                .HasDefaultValueSql("0");

            entity.Property(e => e.Sspwks)
                .HasColumnName("SSPWks")
                .HasDefaultValueSql("0");

            // Status, the tax period fields and the totals all default to 0 in the database.
            // Entity Framework Core therefore treats an entity value of 0 as unset on insert and
            // lets the default supply it.
            entity.Property(e => e.Status).HasDefaultValueSql("0");

            entity.Property(e => e.StartPiwdate)
                .HasColumnName("StartPIWDate");

            entity.Property(e => e.TaxMonth).HasDefaultValueSql("0");

            entity.Property(e => e.TaxWeek).HasDefaultValueSql("0");

            entity.Property(e => e.TaxYearStart).HasDefaultValueSql("0");

            entity.Property(e => e.TotalHours).HasDefaultValueSql("0");

            entity.Property(e => e.TotalPay).HasDefaultValueSql("0");

            entity.Property(e => e.UpdateVersion).HasDefaultValueSql("0");

            entity.Property(e => e.WaitDays).HasDefaultValueSql("0");

            // Each row points to one parent through Reference, and the parent exposes all of its
            // rows through its SgtblUpdateStatus collection. Because Reference is also part of the
            // primary key, a row cannot be moved to another parent without changing its identity.
            // The constraint name is given explicitly, so migrations use it as written instead of
            // generating one.
            entity.HasOne(d => d.ReferenceNavigation)
                .WithMany(p => p.SgtblUpdateStatus)
                .HasForeignKey(d => d.Reference)
                .HasConstraintName("{E9D10274-E12B-45EE-8B33-4D9F165B084D}");
        }
    }
}
