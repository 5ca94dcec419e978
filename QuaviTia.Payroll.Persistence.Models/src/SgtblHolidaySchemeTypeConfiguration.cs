/*
 * Maps the SgtblHolidayScheme entity onto the sgtbl_HolidayScheme table: key constraint name,
 * column names, bit types, text lengths and database default expressions. EF Core runs Configure
 * during model building, and these settings shape queries and any schema it creates.
 */
using Microsoft.EntityFrameworkCore;
#nullable disable
namespace QuaviTia.Payroll.Persistence.Models;

internal class SgtblHolidaySchemeTypeConfiguration : IEntityTypeConfiguration<SgtblHolidayScheme>
{
    public void Configure(Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder<SgtblHolidayScheme> entity)
    {
        entity.ToTable("sgtbl_HolidayScheme");
        // The key is the single HolReference property, and its constraint in the schema is named
        // "PrimaryKey".
        entity.HasKey(e => e.HolReference).HasName("PrimaryKey");

        // Default SQL makes EF Core treat the property as generated on add, so an insert leaving
        // it at its CLR default omits the column and the database supplies 0.
        entity.Property(e => e.HolReference).HasDefaultValueSql("0");
        // The argument is SQL text copied verbatim into the column default, so the inner quotes
        // belong to the SQL expression.
        entity.Property(e => e.AccrualMethod).HasDefaultValueSql("\"Daily\"");
        entity.Property(e => e.AccrueMethod).HasDefaultValueSql("0").HasMaxLength(20);
        entity.Property(e => e.AccrueMethodText).HasMaxLength(40);
        // HasColumnName is needed where the column's spelling differs from the property name, as
        // with AVCFlag here.
        entity.Property(e => e.Avcflag).HasColumnName("AVCFlag").HasColumnType("bit");
        entity.Property(e => e.Ccaeoflag).HasColumnName("CCAEOFlag").HasColumnType("bit");
        entity.Property(e => e.Ctaeoflag).HasColumnName("CTAEOFlag").HasColumnType("bit");
        entity.Property(e => e.OtherAttachFlag).HasColumnType("bit");
        entity.Property(e => e.AutoEnrolmentFlag).HasColumnType("bit");
        // IsRequired makes the column NOT NULL, while the default SQL fills it when an insert
        // omits the column.
        entity.Property(e => e.Apcflag).HasDefaultValueSql("0").IsRequired().HasColumnName("APCFlag").HasColumnType("bit");
        entity.Property(e => e.AverageWeeks).HasDefaultValueSql("0");
        entity.Property(e => e.DaysAdvFlag).HasDefaultValueSql("No").IsRequired().HasColumnType("bit");
        entity.Property(e => e.DaysCfflag).HasDefaultValueSql("No").IsRequired().HasColumnName("DaysCFFlag").HasColumnType("bit");
        entity.Property(e => e.DeductFromGross).HasColumnType("bit");
        entity.Property(e => e.DefaultValue).HasDefaultValueSql("0");
        entity.Property(e => e.EntitlementPeriod).HasDefaultValueSql("0");
        entity.Property(e => e.HolDescription).HasMaxLength(30);
        entity.Property(e => e.IncludeCurrentPrdFlag).HasDefaultValueSql("No").IsRequired().HasColumnType("bit");
        entity.Property(e => e.IncludeHolidayPay).HasColumnType("bit");
        entity.Property(e => e.IncludeNatHols).HasDefaultValueSql("False").IsRequired().HasColumnType("bit");
        entity.Property(e => e.IncludeStartPrdFlag).HasDefaultValueSql("No").IsRequired().HasColumnType("bit");
        entity.Property(e => e.MaxDays).HasDefaultValueSql("0");
        entity.Property(e => e.MinMths).HasDefaultValueSql("0");
        entity.Property(e => e.PensnFlag).HasColumnType("bit");
        entity.Property(e => e.PriorToType).HasDefaultValueSql("0");
        entity.Property(e => e.SchemeFundedByEe).HasColumnName("SchemeFundedByEE").HasColumnType("bit");
        entity.Property(e => e.SchemeStartDateType).HasDefaultValueSql("0");
        entity.Property(e => e.SchemeType).HasDefaultValueSql("0");
        entity.Property(e => e.ShowWarningFlag).HasDefaultValueSql("No").IsRequired().HasColumnType("bit");
    }
}
