/*
 * Maps the employee statutory entity onto the sgtbl_EmployeeStatutory table for Entity Framework
 * Core. It sets a two-column key, named indexes, database defaults, column names whose
 * capitalisation differs from the property names, text lengths and the link to employee details.
 * EF Core calls Configure when this configuration is applied to a model builder. The method holds
 * no state, and the order of its calls does not matter because each call targets its own property
 * or index.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace QuaviTia.Payroll.Persistence.Models
{
    internal class SgtblEmployeeStatutoryTypeConfiguration : IEntityTypeConfiguration<SgtblEmployeeStatutory>
    {
        public void Configure(EntityTypeBuilder<SgtblEmployeeStatutory> entity)
        {
            entity.ToTable("sgtbl_EmployeeStatutory");

            // Each row is identified by the pair of employee reference and payment type, so an
            // employee has at most one row per payment type, and inserting the same pair again
            // fails as a key violation.
            entity.HasKey(e => new { e.Reference, e.PaymentType })
                .HasName("PrimaryKey");

            entity.HasIndex(e => e.PaymentType)
                .HasName("PaymentType");

            // This index has the same name as the foreign key constraint set at the end of
            // Configure.
            entity.HasIndex(e => e.Reference)
                .HasName("sgtbl_EmployeeDetailssgtbl_EmployeeStatutory");

            entity.HasIndex(e => e.TotalToPay)
                .HasName("TotalToPay");

            // Defaults are SQL text placed in the column definition. EF Core leaves a property out
            // of the INSERT while it still holds its CLR default, such as 0 or false. In that case
            // the database default fills the column.
            entity.Property(e => e.Reference).HasDefaultValueSql("0");

            entity.Property(e => e.PaymentType).HasDefaultValueSql("0");

            entity.Property(e => e.AverageWeeklyPay).HasDefaultValueSql("0");

            entity.Property(e => e.DaysWorked1stAbsence).HasDefaultValueSql("0");

            entity.Property(e => e.DaysWorked2ndAbsence).HasDefaultValueSql("0");

            // The default text No is passed through unchanged, and the column is stored as a
            // non-nullable bit.
            entity.Property(e => e.EvidenceReceivedFlag).HasDefaultValueSql("No").HasColumnType("bit").IsRequired();

            entity.Property(e => e.HigherPayRate).HasDefaultValueSql("0");

            entity.Property(e => e.HigherPayRatePrvYr).HasDefaultValueSql("0");

            entity.Property(e => e.HigherPayWeeks).HasDefaultValueSql("0");

            entity.Property(e => e.HigherPayWeeksPrvYr).HasDefaultValueSql("0");

            // HasColumnName is needed wherever the column's capitalisation differs from the
            // property, as with InstantShPpdaysToTake and InstantShPPDaysToTake; without it the
            // column would take the property's spelling.
            entity.Property(e => e.InstantShPpdaysToTake)
                .HasColumnName("InstantShPPDaysToTake")
                .HasDefaultValueSql("0");

            entity.Property(e => e.Kitdays)
                .HasColumnName("KITDays")
                .HasDefaultValueSql("0");

            entity.Property(e => e.KitdaysThisPeriod)
                .HasColumnName("KITDaysThisPeriod")
                .HasDefaultValueSql("0");

            entity.Property(e => e.ManualPaymentFlag).HasDefaultValueSql("No").HasColumnType("bit").IsRequired();

            entity.Property(e => e.PartnerForenames).HasMaxLength(35);

            entity.Property(e => e.PartnerSurname).HasMaxLength(35);

            entity.Property(e => e.PartnerNino)
                .HasColumnName("PartnerNINO")
                .HasMaxLength(10);

            entity.Property(e => e.PrematureBirthFlag).HasDefaultValueSql("No").HasColumnType("bit").IsRequired();

            // Unlike the other flags, this one defaults to Yes.
            entity.Property(e => e.RecalcEntitlementFlag).HasDefaultValueSql("Yes").HasColumnType("bit").IsRequired();

            entity.Property(e => e.ShPpdeclaration)
                .HasColumnName("ShPPDeclaration")
                .HasDefaultValueSql("No").HasColumnType("bit").IsRequired();

            // This is the only numeric default in this mapping that is -1 rather than 0.
            entity.Property(e => e.ShPpinvokedFrom)
                .HasColumnName("ShPPInvokedFrom")
                .HasDefaultValueSql("-1");

            entity.Property(e => e.ShPpweeksAvailable)
                .HasColumnName("ShPPWeeksAvailable")
                .HasDefaultValueSql("0");

            entity.Property(e => e.ShPpweeksTakenTd)
                .HasColumnName("ShPPWeeksTakenTD")
                .HasDefaultValueSql("0");

            entity.Property(e => e.ShPpweeksToTake)
                .HasColumnName("ShPPWeeksToTake")
                .HasDefaultValueSql("0");

            entity.Property(e => e.SpliTdays)
                .HasColumnName("SPLiTDays")
                .HasDefaultValueSql("0");

            entity.Property(e => e.SpliTdaysThisPeriod)
                .HasColumnName("SPLiTDaysThisPeriod")
                .HasDefaultValueSql("0");

            entity.Property(e => e.StandardPayRate).HasDefaultValueSql("0");

            entity.Property(e => e.StandardPayRatePrvYr).HasDefaultValueSql("0");

            entity.Property(e => e.StandardPayWeeks).HasDefaultValueSql("0");

            entity.Property(e => e.StandardPayWeeksPrvYr).HasDefaultValueSql("0");

            entity.Property(e => e.StartedBySicknessFlag).HasDefaultValueSql("No").HasColumnType("bit").IsRequired();

            entity.Property(e => e.TotalCompensation).HasDefaultValueSql("0");

            entity.Property(e => e.TotalCompensationTd)
                .HasColumnName("TotalCompensationTD")
                .HasDefaultValueSql("0");

            entity.Property(e => e.TotalPaidTd)
                .HasColumnName("TotalPaidTD")
                .HasDefaultValueSql("0");

            entity.Property(e => e.TotalRecoveredTd)
                .HasColumnName("TotalRecoveredTD")
                .HasDefaultValueSql("0");

            entity.Property(e => e.TotalToPay).HasDefaultValueSql("0");

            entity.Property(e => e.TotalToRecover).HasDefaultValueSql("0");

            entity.Property(e => e.WeeksPaidTd)
                .HasColumnName("WeeksPaidTD")
                .HasDefaultValueSql("0");

            entity.Property(e => e.WeeksToPay).HasDefaultValueSql("0");

            entity.Property(e => e.WeeksTradeDispute).HasDefaultValueSql("0");

            entity.Property(e => e.WeeksWorked).HasDefaultValueSql("0");

            entity.Property(e => e.WeeksWorkedThisPeriod).HasDefaultValueSql("0");

            entity.Property(e => e.IsNorthernIrelandEmployee)
                .HasColumnName("IsNorthernIrelandEmployee");

            entity.Property(e => e.SPBPNIRWorkplacePostcode)
                .HasColumnName("SPBPNIRWorkplacePostcode");

            entity.Property(e => e.SPBPNIRIsDueToMiscarriage)
                .HasColumnName("SPBPNIRIsDueToMiscarriage");

            // Each statutory row belongs to one employee details row through Reference, and that
            // row exposes these rows as its SgtblEmployeeStatutory collection. No OnDelete is set,
            // so EF Core's convention applies: Reference is part of the key and therefore
            // required, and a required relationship cascades deletes.
            entity.HasOne(d => d.ReferenceNavigation)
                .WithMany(p => p.SgtblEmployeeStatutory)
                .HasForeignKey(d => d.Reference)
                .HasConstraintName("sgtbl_EmployeeDetailssgtbl_EmployeeStatutory");

        }
    }
}
