/*
 * Maps the SgtblLegislationDetails entity onto the sgtbl_LegislationDetails table for Entity
 * Framework Core. Rows are keyed by their end-of-tax-year value. Explicit column names are given
 * where a property's casing or wording differs from its column. Most numeric and flag columns also
 * get database-side default expressions. EF Core calls Configure while it builds the model, before
 * any query or save, so every rule here shapes the SQL the context generates and any schema
 * produced from the model.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace QuaviTia.Payroll.Persistence.Models
{
    /// <summary>
    /// Internal, so only code in this assembly can create it; EF Core reaches it through the
    /// IEntityTypeConfiguration interface, not by name.
    /// </summary>
    internal class SgtblLegislationDetailsTypeConfiguration : IEntityTypeConfiguration<SgtblLegislationDetails>
    {
        /// <summary>
        /// Each statement adds fluent rules to the given builder. Every property is configured in
        /// one place below, so no later call overrides an earlier rule for the same property.
        /// </summary>
        public void Configure(EntityTypeBuilder<SgtblLegislationDetails> entity)
        {
            // Fixes the table name. Without it, EF would derive the name from the DbSet property
            // or the entity type, and queries would target a different table.
            entity.ToTable("sgtbl_LegislationDetails");

            // EndOfTaxYear alone is the key, so the table holds at most one row per
            // end-of-tax-year value. The change tracker identifies instances by it, and saving a
            // second entity with the same value fails. HasName only sets the constraint's name to
            // PrimaryKey in generated DDL; it does not change which column forms the key.
            entity.HasKey(e => e.EndOfTaxYear)
                .HasName("PrimaryKey");

            // A store default makes EF treat the column as generated on add. When the property
            // still holds its CLR default at insert, EF leaves the column out of the INSERT and
            // the database expression supplies the value. For example, a new row with AeLowerAge
            // left at 0 is stored with the default "0". The string is raw SQL, written unchanged
            // into the column's DEFAULT clause.
            entity.Property(e => e.AeLowerAge).HasDefaultValueSql("0");

            entity.Property(e => e.AeMinimumAge).HasDefaultValueSql("0");

            entity.Property(e => e.AeUpperAge).HasDefaultValueSql("0");

            // IsRequired makes the column NOT NULL, and HasColumnType pins the store type to bit
            // instead of leaving it to the provider. If this flag still holds its CLR default at
            // insert, EF omits the column and the stored value comes from the "Yes" expression,
            // not from the object.
            entity.Property(e => e.ApplySspageRestrictions)
                .IsRequired()
                .HasColumnName("ApplySSPAgeRestrictions")
                .HasColumnType("bit")
                .HasDefaultValueSql("Yes");

            entity.Property(e => e.ApprenticeLevyAllowance).HasDefaultValueSql("0");

            // Maps the same way as ApplySspageRestrictions but with a "No" expression, so an
            // insert that leaves this flag at its CLR default stores whatever that expression
            // yields.
            entity.Property(e => e.ApprenticeLevyDeferred)
                .IsRequired()
                .HasColumnType("bit")
                .HasDefaultValueSql("No");

            entity.Property(e => e.ApprenticeLevyRate).HasDefaultValueSql("0");

            entity.Property(e => e.ApprenticeLevyThreshold).HasDefaultValueSql("0");

            entity.Property(e => e.CarClassicAge).HasDefaultValueSql("0");

            entity.Property(e => e.CarClassicPrice).HasDefaultValueSql("0");

            entity.Property(e => e.CarFuelRate).HasDefaultValueSql("0");

            entity.Property(e => e.CarListPerc).HasDefaultValueSql("0");

            entity.Property(e => e.CarMaxCapital).HasDefaultValueSql("0");

            entity.Property(e => e.CarMaxPrice).HasDefaultValueSql("0");

            entity.Property(e => e.CarMinAccessory).HasDefaultValueSql("0");

            entity.Property(e => e.CarOldAge).HasDefaultValueSql("0");

            entity.Property(e => e.CarP32Mth)
                .HasColumnName("CarP32Mth")
                .HasDefaultValueSql("0");

            entity.Property(e => e.CarPerc).HasDefaultValueSql("0");

            // HasColumnName is needed wherever a property's casing differs from its column, as
            // with CarsNoCc against CarsNoCC. Renaming the property leaves the column untouched,
            // while editing this string changes which column every query reads.
            entity.Property(e => e.CarsNoCc)
                .HasColumnName("CarsNoCC")
                .HasDefaultValueSql("0");

            entity.Property(e => e.FuelRedBiFuel).HasDefaultValueSql("0");

            entity.Property(e => e.FuelRedConv).HasDefaultValueSql("0");

            entity.Property(e => e.FuelRedE85).HasDefaultValueSql("0");

            entity.Property(e => e.FuelRedElec).HasDefaultValueSql("0");

            entity.Property(e => e.FuelRedHybrid).HasDefaultValueSql("0");

            entity.Property(e => e.LegalMinHolWks).HasDefaultValueSql("0");

            entity.Property(e => e.MaxKitdays)
                .HasColumnName("MaxKITDays")
                .HasDefaultValueSql("0");

            // No default expression is set here, unlike MaxKITDays above. EF therefore always
            // writes MaxSPLITDays from the entity's value on insert, including 0 or null.
            entity.Property(e => e.MaxSplitdays).HasColumnName("MaxSPLITDays");

            // The column name differs from the property in its prefix, not just in casing, so
            // searching the schema by the property name will not find it. The same applies to
            // NhspensionPayFactor below.
            entity.Property(e => e.NhsdefaultWtehours)
                .HasColumnName("GARRADEXDefaultWTEHours")
                .HasDefaultValueSql("0");

            entity.Property(e => e.NhspensionPayFactor)
                .HasColumnName("GARRADEXPensionPayFactor")
                .HasDefaultValueSql("0");

            // From here on, most properties differ from their columns only in the casing of a
            // leading abbreviation, such as SaplowRate against SAPLowRate. Each one needs its own
            // HasColumnName, or EF would look for a column spelled like the property.
            entity.Property(e => e.SaplowRate)
                .HasColumnName("SAPLowRate")
                .HasDefaultValueSql("0");

            entity.Property(e => e.SaplowRateNextYear)
                .HasColumnName("SAPLowRateNextYear")
                .HasDefaultValueSql("0");

            entity.Property(e => e.SaplowRatePerc)
                .HasColumnName("SAPLowRatePerc")
                .HasDefaultValueSql("0");

            entity.Property(e => e.SaplowRatePercPrvYr)
                .HasColumnName("SAPLowRatePercPrvYr")
                .HasDefaultValueSql("0");

            entity.Property(e => e.SaplowRatePrvYr)
                .HasColumnName("SAPLowRatePrvYr")
                .HasDefaultValueSql("0");

            entity.Property(e => e.SapmaxHigh)
                .HasColumnName("SAPMaxHigh")
                .HasDefaultValueSql("0");

            entity.Property(e => e.SapmaxHighPrvYr)
                .HasColumnName("SAPMaxHighPrvYr")
                .HasDefaultValueSql("0");

            entity.Property(e => e.SapmaxLow)
                .HasColumnName("SAPMaxLow")
                .HasDefaultValueSql("0");

            entity.Property(e => e.SapmaxLowPrvYr)
                .HasColumnName("SAPMaxLowPrvYr")
                .HasDefaultValueSql("0");

            entity.Property(e => e.Sapperc)
                .HasColumnName("SAPPerc")
                .HasDefaultValueSql("0");

            entity.Property(e => e.SappercPrvYr)
                .HasColumnName("SAPPercPrvYr")
                .HasDefaultValueSql("0");

            // The ShPP columns get names but no defaults, so inserts send their entity values
            // directly and the database never substitutes a value for them.
            entity.Property(e => e.ShPpmaxWeeks).HasColumnName("ShPPMaxWeeks");

            entity.Property(e => e.ShPpmaxWeeksPrvYr).HasColumnName("ShPPMaxWeeksPrvYr");

            entity.Property(e => e.ShPprate).HasColumnName("ShPPRate");

            entity.Property(e => e.ShPpratePerc).HasColumnName("ShPPRatePerc");

            entity.Property(e => e.ShPpratePrvYr).HasColumnName("ShPPRatePrvYr");

            entity.Property(e => e.ShPpratePercPrvYr).HasColumnName("ShPPRatePercPrvYr");

            entity.Property(e => e.ShPprateNextYear).HasColumnName("ShPPRateNextYear");

            entity.Property(e => e.Slrrate)
            .HasColumnName("SLRRate")
                .HasDefaultValueSql("0");

            entity.Property(e => e.Slrthreshold)
                .HasColumnName("SLRThreshold")
                .HasDefaultValueSql("0");

            entity.Property(e => e.SmplowRate)
                .HasColumnName("SMPLowRate")
                .HasDefaultValueSql("0");

            entity.Property(e => e.SmplowRateNextYear)
                .HasColumnName("SMPLowRateNextYear")
                .HasDefaultValueSql("0");

            entity.Property(e => e.SmplowRatePerc)
                .HasColumnName("SMPLowRatePerc")
                .HasDefaultValueSql("0");

            entity.Property(e => e.SmplowRatePercPrvYr)
                .HasColumnName("SMPLowRatePercPrvYr")
                .HasDefaultValueSql("0");

            entity.Property(e => e.SmplowRatePrvYr)
                .HasColumnName("SMPLowRatePrvYr")
                .HasDefaultValueSql("0");

            entity.Property(e => e.SmpmaxHigh)
                .HasColumnName("SMPMaxHigh")
                .HasDefaultValueSql("0");

            entity.Property(e => e.SmpmaxHighPrvYr)
                .HasColumnName("SMPMaxHighPrvYr")
                .HasDefaultValueSql("0");

            entity.Property(e => e.SmpmaxLow)
                .HasColumnName("SMPMaxLow")
                .HasDefaultValueSql("0");

            entity.Property(e => e.SmpmaxLowPrvYr)
                .HasColumnName("SMPMaxLowPrvYr")
                .HasDefaultValueSql("0");

            // The column is SMPNICompnSml, which is not spelled on the same pattern as
            // SMPNICStdCompnPerc below it. Copy column names from the schema rather than by
            // analogy with neighbouring lines.
            entity.Property(e => e.SmpnicompnSml)
            .HasColumnName("SMPNICompnSml")
                .HasDefaultValueSql("0");

            entity.Property(e => e.SmpnicstdCompnPerc)
                .HasColumnName("SMPNICStdCompnPerc")
                .HasDefaultValueSql("0");

            entity.Property(e => e.Smpperc)
                .HasColumnName("SMPPerc")
                .HasDefaultValueSql("0");

            entity.Property(e => e.SmppercPrvYr)
                .HasColumnName("SMPPercPrvYr")
                .HasDefaultValueSql("0");

            entity.Property(e => e.SmprecovdLrgEmp)
                .HasColumnName("SMPRecovdLrgEmp")
                .HasDefaultValueSql("0");

            entity.Property(e => e.SmprecovdSmlEmp)
                .HasColumnName("SMPRecovdSmlEmp")
                .HasDefaultValueSql("0");

            entity.Property(e => e.SpbpmaxWeeks)
            .HasColumnName("SPBPMaxWeeks")
                .HasDefaultValueSql("0");

            entity.Property(e => e.SpbpmaxWeeksPrvYr)
                .HasColumnName("SPBPMaxWeeksPrvYr")
                .HasDefaultValueSql("0");

            entity.Property(e => e.Spbprate)
                .HasColumnName("SPBPRate")
                .HasDefaultValueSql("0");

            entity.Property(e => e.SpbpratePerc)
                .HasColumnName("SPBPRatePerc")
                .HasDefaultValueSql("0");

            entity.Property(e => e.SpbpratePercPrvYr)
                .HasColumnName("SPBPRatePercPrvYr")
                .HasDefaultValueSql("0");

            // Unlike the other SPBP columns around it, SPBPRateNextYear has no default expression,
            // so its inserted value always comes from the entity.
            entity.Property(e => e.SpbprateNextYear).HasColumnName("SPBPRateNextYear");

            entity.Property(e => e.SpbpratePrvYr)
                .HasColumnName("SPBPRatePrvYr")
                .HasDefaultValueSql("0");

            entity.Property(e => e.SppmaxWeeks)
                .HasColumnName("SPPMaxWeeks")
                .HasDefaultValueSql("0");

            entity.Property(e => e.SppmaxWeeksPrvYr)
                .HasColumnName("SPPMaxWeeksPrvYr")
                .HasDefaultValueSql("0");

            entity.Property(e => e.Spprate)
                .HasColumnName("SPPRate")
                .HasDefaultValueSql("0");

            entity.Property(e => e.SpprateNextYear)
                .HasColumnName("SPPRateNextYear")
                .HasDefaultValueSql("0");

            entity.Property(e => e.SppratePerc)
                .HasColumnName("SPPRatePerc")
                .HasDefaultValueSql("0");

            entity.Property(e => e.SppratePercPrvYr)
                .HasColumnName("SPPRatePercPrvYr")
                .HasDefaultValueSql("0");

            entity.Property(e => e.SppratePrvYr)
                .HasColumnName("SPPRatePrvYr")
                .HasDefaultValueSql("0");

            entity.Property(e => e.SsplinkDays)
                .HasColumnName("SSPLinkDays")
                .HasDefaultValueSql("0");

            entity.Property(e => e.SspmaxAgeFemale)
                .HasColumnName("SSPMaxAgeFemale")
                .HasDefaultValueSql("0");

            entity.Property(e => e.SspmaxAgeMale)
                .HasColumnName("SSPMaxAgeMale")
                .HasDefaultValueSql("0");

            entity.Property(e => e.SspmaxWks)
                .HasColumnName("SSPMaxWks")
                .HasDefaultValueSql("0");

            entity.Property(e => e.Sspniccompn)
                .HasColumnName("SSPNICCompn")
                .HasDefaultValueSql("0");

            entity.Property(e => e.SsppercThresh)
                .HasColumnName("SSPPercThresh")
                .HasDefaultValueSql("0");

            entity.Property(e => e.SsptranWks)
                .HasColumnName("SSPTranWks")
                .HasDefaultValueSql("0");

            entity.Property(e => e.SspwaitDays)
                .HasColumnName("SSPWaitDays")
                .HasDefaultValueSql("0");

            // Both SxP threshold columns carry names only, so their inserted values come straight
            // from the entity with no database default.
            entity.Property(e => e.SxpThreshold).HasColumnName("SxPThreshold");

            entity.Property(e => e.SxpThresholdPrvYr).HasColumnName("SxPThresholdPrvYr");
        }
    }
}
