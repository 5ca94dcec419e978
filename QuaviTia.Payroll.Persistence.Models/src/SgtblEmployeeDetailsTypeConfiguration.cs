/*
 * Maps the SgtblEmployeeDetails entity onto the sgtbl_EmployeeDetails table for Entity Framework
 * Core: its table name, primary key, three indexes and per-column names, sizes, storage types and
 * database defaults. Configure runs when a context applies this configuration while building its
 * model. Everything it declares shapes the schema that migrations generate and the SQL that EF
 * writes for this table. Default values are passed to the database as raw SQL text, so the
 * database evaluates them at insert time, not C#.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace QuaviTia.Payroll.Persistence.Models
{
    /// <inheritdoc />
    internal class SgtblEmployeeDetailsTypeConfiguration : IEntityTypeConfiguration<SgtblEmployeeDetails>
    {
        /// <summary>
        /// Each statement configures one aspect of the entity independently, so the order of the
        /// property calls does not matter. Indexes point at properties rather than column names, so
        /// the index on NextPayElementId still follows that property when its column is renamed
        /// further down.
        /// </summary>
        public void Configure(EntityTypeBuilder<SgtblEmployeeDetails> entity)
        {
            // Without this call EF would name the table after the DbSet property or the class.
            entity.ToTable("sgtbl_EmployeeDetails");

            // Reference is the single-column key, and its constraint is named "PrimaryKey" instead
            // of EF's generated PK_ name; changing the name makes a migration rename the
            // constraint.
            entity.HasKey(e => e.Reference)
                .HasName("PrimaryKey");

            // A non-unique index, so any number of rows may share a NextPayElementId value.
            entity.HasIndex(e => e.NextPayElementId)
                .HasName("NextPayElementID");

            // Also non-unique, so several employee rows can carry the same PayrollId.
            entity.HasIndex(e => e.PayrollId)
                .HasName("PayrollID");

            // Unique across the table: a second row with an existing Uuid is rejected by the
            // database during SaveChanges, which surfaces as a DbUpdateException. Together with
            // IsRequired on Uuid, every row must carry a distinct non-null value.
            entity.HasIndex(e => e.Uuid)
                .HasName("UUID")
                .IsUnique();

            // ValueGeneratedOnAdd tells EF that the store supplies the key when the entity's
            // Reference is still at its CLR default, so EF leaves it out of the INSERT and reads
            // back whatever value the row received.
            entity.Property(e => e.Reference).HasDefaultValueSql("0").ValueGeneratedOnAdd();

            // HasMaxLength only sizes the column. EF does not check string length before saving,
            // so the database decides what happens to a longer value.
            entity.Property(e => e.PaymentMethod).HasMaxLength(15);

            entity.Property(e => e.PaymentPeriod).HasMaxLength(15);

            // A property with a SQL default that is still at its CLR default is left out of the
            // INSERT, and the column's default applies. With "0" the stored result is the same
            // either way.
            entity.Property(e => e.Apprentice).HasDefaultValueSql("0");

            entity.Property(e => e.BasicSalary).HasDefaultValueSql("0");

            entity.Property(e => e.ContractedHours).HasDefaultValueSql("0");

            // The default is the SQL text "Month" in double quotes, sent unchanged. How that
            // literal is read depends on the database.
            entity.Property(e => e.ContractedHoursFrequency)
                .HasDefaultValueSql("\"Month\"")
                .HasMaxLength(30);

            // IsRequired makes the column NOT NULL. HasColumnName fixes the casing the table uses,
            // and HasColumnType stores the flag as bit. The required bit flags below follow the
            // same pattern, differing only in their default text.
            entity.Property(e => e.Eeacitizen)
                .IsRequired()
                .HasColumnName("EEACitizen")
                .HasColumnType("bit")
                .HasDefaultValueSql("0");

            // The default here is the SQL text No, passed verbatim to the database as the column
            // default.
            entity.Property(e => e.ElectronicPayslips)
                .IsRequired()
                .HasColumnType("bit")
                .HasDefaultValueSql("No");

            entity.Property(e => e.ElectronicPayslipsEmail).HasMaxLength(255);

            entity.Property(e => e.ElectronicPayslipsPassword).HasMaxLength(30);

            // Numeric counters and amounts such as this one default to 0 in the database, so a new
            // row starts from zero when the property is left unset.
            entity.Property(e => e.EmpPeriodDuration).HasDefaultValueSql("0");

            entity.Property(e => e.EmpPeriodTimeScale).HasMaxLength(50);

            entity.Property(e => e.EmployeeEntitlement).HasDefaultValueSql("0");

            entity.Property(e => e.EmployeeEntitlementToDate).HasDefaultValueSql("0");

            entity.Property(e => e.EmploymentPeriod).HasMaxLength(50);

            entity.Property(e => e.EnrolmentExclusionReason).HasDefaultValueSql("0");

            entity.Property(e => e.EnterPaymentNotes).HasMaxLength(255);

            entity.Property(e => e.Epm6Scheme)
                .IsRequired()
                .HasColumnType("bit")
                .HasDefaultValueSql("0");

            entity.Property(e => e.EmpStatusType).HasMaxLength(25);

            entity.Property(e => e.FinalPayDateFlag)
                .IsRequired()
                .HasColumnType("bit")
                .HasDefaultValueSql("No");

            // The column spelling differs from the property's (BF instead of Bf), so the mapping
            // is required for EF to find the column.
            entity.Property(e => e.HolDaysBf)
                .HasColumnName("HolDaysBF")
                .HasDefaultValueSql("0");

            entity.Property(e => e.HolDaysBooked).HasDefaultValueSql("0");

            entity.Property(e => e.HolDaysBookedThisPayPeriod).HasDefaultValueSql("0");

            entity.Property(e => e.HolDaysCf)
                .HasColumnName("HolDaysCF")
                .HasDefaultValueSql("0");

            entity.Property(e => e.HolDaysRemain).HasDefaultValueSql("0");

            entity.Property(e => e.HolDaysTaken).HasDefaultValueSql("0");

            entity.Property(e => e.HolHoursBf)
                .HasColumnName("HolHoursBF")
                .HasDefaultValueSql("0");

            entity.Property(e => e.HolHoursBooked).HasDefaultValueSql("0");

            entity.Property(e => e.HolHoursBookedThisPayPeriod).HasDefaultValueSql("0");

            entity.Property(e => e.HolHoursCf)
                .HasColumnName("HolHoursCF")
                .HasDefaultValueSql("0");

            entity.Property(e => e.HolHoursRemain).HasDefaultValueSql("0");

            entity.Property(e => e.HolHoursTaken).HasDefaultValueSql("0");

            entity.Property(e => e.HolReference).HasDefaultValueSql("0");

            entity.Property(e => e.HolidayFundToAccrue).HasDefaultValueSql("0");

            // No IsRequired and no default, so nullability follows the property's CLR type and an
            // omitted value is sent exactly as it is.
            entity.Property(e => e.IncludeOutstandingSxP).HasColumnType("bit");

            entity.Property(e => e.IncludeOutstandingHolidayFund).HasColumnType("bit");

            entity.Property(e => e.IncludeOutstandingLoans).HasColumnType("bit");

            entity.Property(e => e.InitialForm).HasDefaultValueSql("0");

            entity.Property(e => e.JobTitle).HasMaxLength(50);

            entity.Property(e => e.LastNicatForm)
                .HasColumnName("LastNICatForm")
                .HasDefaultValueSql("0");

            entity.Property(e => e.LastWeekAveCalc).HasDefaultValueSql("0");

            // Only the column name is overridden. Type and nullability come from convention.
            entity.Property(e => e.LastPostingNldate).HasColumnName("LastPostingNLDate");

            entity.Property(e => e.ManualEmployeeEntitlement).HasDefaultValueSql("0");

            entity.Property(e => e.ManualHolidayEntitlement).HasDefaultValueSql("0");

            entity.Property(e => e.ManualNicflag)
                .IsRequired()
                .HasColumnName("ManualNICFlag")
                .HasColumnType("bit")
                .HasDefaultValueSql("No");

            entity.Property(e => e.ManualPension)
                .IsRequired()
                .HasColumnType("bit")
                .HasDefaultValueSql("No");

            entity.Property(e => e.ManualSspflag)
                .IsRequired()
                .HasColumnName("ManualSSPFlag")
                .HasColumnType("bit")
                .HasDefaultValueSql("No");

            entity.Property(e => e.MinimumWageChk).HasColumnType("bit");

            entity.Property(e => e.NetOfForeignTax)
                .IsRequired()
                .HasColumnType("bit")
                .HasDefaultValueSql("No");

            // Rows inserted with this property at its CLR default get 10000 from the database. The
            // index declared near the top uses the same column.
            entity.Property(e => e.NextPayElementId)
                .HasColumnName("NextPayElementID")
                .HasDefaultValueSql("10000");

            entity.Property(e => e.Nicat)
                .HasColumnName("NICat")
                .HasMaxLength(50);

            entity.Property(e => e.Nicont)
                .HasColumnName("NICont")
                .HasColumnType("bit");

            entity.Property(e => e.Nichol13WkFlag)
                .IsRequired()
                .HasColumnName("NICHol13WkFlag")
                .HasColumnType("bit")
                .HasDefaultValueSql("No");

            entity.Property(e => e.NicholCertifFlag)
                .IsRequired()
                .HasColumnName("NICHolCertifFlag")
                .HasColumnType("bit")
                .HasDefaultValueSql("No");

            entity.Property(e => e.NicholConOutFlag)
                .IsRequired()
                .HasColumnName("NICHolConOutFlag")
                .HasColumnType("bit")
                .HasDefaultValueSql("No");

            entity.Property(e => e.NicholEntitleFlag)
                .IsRequired()
                .HasColumnName("NICHolEntitleFlag")
                .HasColumnType("bit")
                .HasDefaultValueSql("No");

            entity.Property(e => e.NonUkworker)
                .IsRequired()
                .HasColumnName("NonUKWorker")
                .HasColumnType("bit")
                .HasDefaultValueSql("0");

            entity.Property(e => e.NoticePeriod).HasMaxLength(50);

            // The column name matches the property name. The default of -1 means a property left
            // at its CLR default is omitted from the INSERT and stored as -1, not as that CLR
            // default.
            entity.Property(e => e.P45StarterDeclaration)
                .HasColumnName("P45StarterDeclaration")
                .HasDefaultValueSql("-1");

            entity.Property(e => e.P46StatementD)
                .IsRequired()
                .HasColumnName("P46StatementD")
                .HasColumnType("bit")
                .HasDefaultValueSql("No");

            entity.Property(e => e.P46Statements)
                .HasColumnName("P46Statements")
                .HasDefaultValueSql("0");

            entity.Property(e => e.PayslipComment).HasMaxLength(255);

            // At most 35 characters. The non-unique index on this property is defined near the
            // top.
            entity.Property(e => e.PayrollId)
                .HasColumnName("PayrollID")
                .HasMaxLength(35);

            entity.Property(e => e.PayByNet)
                .IsRequired()
                .HasColumnType("bit")
                .HasDefaultValueSql("No");

            entity.Property(e => e.PensionableSalary).HasDefaultValueSql("0");

            entity.Property(e => e.Pglrpriority)
                .HasColumnName("PGLRPriority")
                .HasDefaultValueSql("0");

            entity.Property(e => e.PglrprotEarnings)
                .HasColumnName("PGLRProtEarnings")
                .HasDefaultValueSql("0");

            entity.Property(e => e.PglrfromDate).HasColumnName("PGLRFromDate");

            entity.Property(e => e.PglrtoDate).HasColumnName("PGLRToDate");

            entity.Property(e => e.PreviousPayrollIdstatus).HasColumnName("PreviousPayrollIDStatus");

            // Limited to three characters, the narrowest text column in the table.
            entity.Property(e => e.PreviousTaxDistrict).HasMaxLength(3);

            entity.Property(e => e.PreviousTaxRef).HasMaxLength(30);

            entity.Property(e => e.QualifyingSchemeOptOutFlag)
                .IsRequired()
                .HasColumnType("bit")
                .HasDefaultValueSql("0");

            entity.Property(e => e.RecentlyBereaved)
                .IsRequired()
                .HasColumnType("bit")
                .HasDefaultValueSql("0");

            // The default is the same double-quoted SQL text as ContractedHoursFrequency, but the
            // column allows only 11 characters instead of 30.
            entity.Property(e => e.SalaryEvery)
                .HasMaxLength(11)
                .HasDefaultValueSql("\"Month\"");

            entity.Property(e => e.Sensitivity).HasDefaultValueSql("0");

            entity.Property(e => e.SlrfromDate).HasColumnName("SLRFromDate");

            entity.Property(e => e.SlrtoDate).HasColumnName("SLRToDate");

            entity.Property(e => e.Slrpriority)
                .HasColumnName("SLRPriority")
                .HasDefaultValueSql("0");

            entity.Property(e => e.SlrprotEarnings)
                .HasColumnName("SLRProtEarnings")
                .HasDefaultValueSql("0");

            entity.Property(e => e.SspAverage8WeeksPay).HasDefaultValueSql("0");

            entity.Property(e => e.Sspband)
                .HasColumnName("SSPBand")
                .HasDefaultValueSql("0");

            // Only the column name is mapped, so size and type follow convention.
            entity.Property(e => e.Sspdetails).HasColumnName("SSPDetails");

            entity.Property(e => e.SspexclFlag)
                .IsRequired()
                .HasColumnName("SSPExclFlag")
                .HasColumnType("bit")
                .HasDefaultValueSql("No");

            entity.Property(e => e.Sspterms)
                .HasColumnName("SSPTerms")
                .HasMaxLength(50);

            entity.Property(e => e.SsptransFlag)
                .IsRequired()
                .HasColumnName("SSPTransFlag")
                .HasColumnType("bit")
                .HasDefaultValueSql("No");

            entity.Property(e => e.StarterForFps)
                .IsRequired()
                .HasColumnName("StarterForFPS")
                .HasColumnType("bit")
                .HasDefaultValueSql("0");

            // This date and EndPiwdate below only need name mapping, because the column spells PIW
            // in capitals.
            entity.Property(e => e.StartPiwdate).HasColumnName("StartPIWDate");

            entity.Property(e => e.EndPiwdate).HasColumnName("EndPIWDate");

            entity.Property(e => e.StatementOfEmployment).HasMaxLength(60);

            entity.Property(e => e.StatementUpdateRequired)
                .IsRequired()
                .HasColumnType("bit")
                .HasDefaultValueSql("No");

            // Like P45StarterDeclaration, a new row whose value is still the CLR default receives
            // -1 from the database rather than that default.
            entity.Property(e => e.StudentLoanPlanType).HasDefaultValueSql("-1");

            entity.Property(e => e.TaxCode).HasMaxLength(8);

            entity.Property(e => e.TaxCodePrevEmployment).HasMaxLength(8);

            entity.Property(e => e.TcissueNumber)
                .HasColumnName("TCIssueNumber")
                .HasDefaultValueSql("0");

            // The column is NOT NULL, at most 38 characters, and covered by the unique UUID index,
            // so every row needs its own non-empty value.
            entity.Property(e => e.Uuid)
                .IsRequired()
                .HasColumnName("UUID")
                .HasMaxLength(38);

            entity.Property(e => e.UseManualHolEntitlement)
                .IsRequired()
                .HasColumnType("bit")
                .HasDefaultValueSql("No");

            entity.Property(e => e.UseManualSspaverage)
                .IsRequired()
                .HasColumnName("UseManualSSPAverage")
                .HasColumnType("bit")
                .HasDefaultValueSql("No");

            // This flag and the two after it default to the SQL text Yes, where the other required
            // flags default to No or 0.
            entity.Property(e => e.ViewInP45LeaverMailbox)
                .IsRequired()
                .HasColumnName("ViewInP45LeaverMailbox")
                .HasColumnType("bit")
                .HasDefaultValueSql("Yes");

            entity.Property(e => e.ViewInP45StarterMailbox)
                .IsRequired()
                .HasColumnName("ViewInP45StarterMailbox")
                .HasColumnType("bit")
                .HasDefaultValueSql("Yes");

            entity.Property(e => e.ViewInP46Mailbox)
                .IsRequired()
                .HasColumnName("ViewInP46Mailbox")
                .HasColumnType("bit")
                .HasDefaultValueSql("Yes");

            entity.Property(e => e.WaitDays).HasDefaultValueSql("0");

            // Nullable unless the CLR type forbids null, with no default, so whatever value the
            // entity holds is written.
            entity.Property(e => e.Wk1BasisFlag).HasColumnType("bit");

            entity.Property(e => e.Wk1BasisFlagPrevEmployment).HasColumnType("bit");

            // The last flag follows the same NOT NULL bit pattern with a No default. It is the
            // final setting, so Configure returns with the model complete for this entity.
            entity.Property(e => e.WelfareToWork)
                .IsRequired()
                .HasColumnType("bit")
                .HasDefaultValueSql("No");
        }
    }
}
