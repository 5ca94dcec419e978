/*
 * Maps the per-car detail entity onto sgtbl_EmployeeCarDetails. It sets a three-part key, indexes,
 * string lengths, renamed columns, database defaults and the link to a parent entity through
 * Reference. The mileage table's foreign key targets this key (Reference, CarRegn, Instance), so
 * any change to the key's columns, order or types here needs the matching change in the mileage
 * configuration.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace QuaviTia.Payroll.Persistence.Models
{
    internal class SgtblEmployeeCarDetailsTypeConfiguration : IEntityTypeConfiguration<SgtblEmployeeCarDetails>
    {
        public void Configure(EntityTypeBuilder<SgtblEmployeeCarDetails> entity)
        {
            entity.ToTable("sgtbl_EmployeeCarDetails");

            // Instance lets one Reference hold the same registration more than once, and a row is
            // found only by all three values together.
            entity.HasKey(e => new { e.Reference, e.CarRegn, e.Instance })
                .HasName("PrimaryKey");

            entity.HasIndex(e => e.CarRegn)
                .HasName("CarRegn");

            entity.HasIndex(e => e.Reference)
                .HasName("Reference");

            // Reference is part of both the key and the foreign key below. Because it has a store
            // default, a Reference left at 0 is left out of the INSERT and the database default is
            // stored instead.
            entity.Property(e => e.Reference).HasDefaultValueSql("0");

            entity.Property(e => e.Instance).HasDefaultValueSql("0");

            entity.Property(e => e.CarRegn).HasMaxLength(10);

            entity.Property(e => e.CarModel).HasMaxLength(10);

            // Each required bit column here has a store default given as SQL text. Some use 0 or
            // Yes and others No, and HasDefaultValueSql passes that text to the database as
            // written.
            entity.Property(e => e.ChangedFlag)
                .IsRequired()
                .HasColumnType("bit")
                .HasDefaultValueSql("No");

            entity.Property(e => e.ClassicPrice).HasDefaultValueSql("0");

            // HasColumnName is needed where the column's casing differs from the property name, as
            // with CO2Emissions for Co2Emissions. Otherwise EF Core uses the property name as the
            // column name.
            entity.Property(e => e.Co2Emissions)
                .HasColumnName("CO2Emissions")
                .HasDefaultValueSql("0");

            entity.Property(e => e.ConcurrentFlag)
                .IsRequired()
                .HasColumnType("bit")
                .HasDefaultValueSql("0");

            entity.Property(e => e.ConcurrentNo).HasDefaultValueSql("0");

            entity.Property(e => e.CurrentYearCarBenefit).HasDefaultValueSql("0");

            entity.Property(e => e.CurrentYearFuelBenefit).HasDefaultValueSql("0");

            entity.Property(e => e.EmployeeMadeGoodFuelCosts)
                .IsRequired()
                .HasColumnType("bit")
                .HasDefaultValueSql("No");

            entity.Property(e => e.EngineCc)
                .HasColumnName("EngineCC")
                .HasDefaultValueSql("0");

            entity.Property(e => e.FirstCarFlag).IsRequired().HasColumnType("bit").HasDefaultValueSql("0");

            entity.Property(e => e.IsCarEndDateSet)
                .IsRequired()
                .HasColumnType("bit")
                .HasDefaultValueSql("0");

            entity.Property(e => e.ListPrice).HasDefaultValueSql("0");

            // Unlike the other bit columns, this one has neither IsRequired nor a store default,
            // so whether it allows nulls follows the property's CLR type.
            entity.Property(e => e.NoAppCo2Emissions)
                .HasColumnName("NoAppCO2Emissions")
                .HasColumnType("bit");

            entity.Property(e => e.NumberOfSubmissions).HasDefaultValueSql("0");

            entity.Property(e => e.OverrideStatus).HasDefaultValueSql("0");

            entity.Property(e => e.P46CarReplacedCarEngineCc)
                .HasColumnName("P46CarReplacedCarEngineCC")
                .HasDefaultValueSql("0");

            // The replaced car's make/model and registration allow 50 characters, which is wider
            // than this table's own 10-character CarRegn.
            entity.Property(e => e.P46CarReplacedCarMakeModel)
                .HasColumnName("P46CarReplacedCarMakeModel")
                .HasMaxLength(50);

            entity.Property(e => e.P46CarReplacedCarInstance)
                .HasColumnName("P46CarReplacedCarInstance")
                .HasDefaultValueSql("0");

            entity.Property(e => e.P46CarReplacedRegn)
                .HasColumnName("P46CarReplacedRegn")
                .HasMaxLength(50);

            entity.Property(e => e.P46CarRequired)
                .IsRequired()
                .HasColumnName("P46CarRequired")
                .HasColumnType("bit")
                .HasDefaultValueSql("0");

            entity.Property(e => e.P46CarStatement1)
                .IsRequired()
                .HasColumnName("P46CarStatement1")
                .HasColumnType("bit")
                .HasDefaultValueSql("No");

            entity.Property(e => e.P46CarStatement2)
                .IsRequired()
                .HasColumnName("P46CarStatement2")
                .HasColumnType("bit")
                .HasDefaultValueSql("No");

            entity.Property(e => e.P46CarStatement3)
                .IsRequired()
                .HasColumnName("P46CarStatement3")
                .HasColumnType("bit")
                .HasDefaultValueSql("No");

            entity.Property(e => e.P46CarStatement4)
                .IsRequired()
                .HasColumnName("P46CarStatement4")
                .HasColumnType("bit")
                .HasDefaultValueSql("No");

            entity.Property(e => e.P46CarStatement5)
                .IsRequired()
                .HasColumnName("P46CarStatement5")
                .HasColumnType("bit")
                .HasDefaultValueSql("No");

            entity.Property(e => e.PrivateUsePayFrequency).HasDefaultValueSql("0");

            entity.Property(e => e.TypeFuelOrPower).HasMaxLength(30);

            entity.Property(e => e.ViewInP46CarMailbox)
                .IsRequired()
                .HasColumnName("ViewInP46CarMailbox")
                .HasColumnType("bit")
                .HasDefaultValueSql("Yes");

            entity.Property(e => e.ZeroEmissionsMileage).HasDefaultValueSql("0");

            // Links each car row to the principal reached through ReferenceNavigation, whose
            // collection SgtblEmployeeCarDetails forms the other side. With no HasPrincipalKey,
            // Reference points at the principal's primary key, and the constraint name string is
            // used as written in the database.
            entity.HasOne(d => d.ReferenceNavigation)
                .WithMany(p => p.SgtblEmployeeCarDetails)
                .HasForeignKey(d => d.Reference)
                .HasConstraintName("{32902E30-0306-418E-96B1-25B1811CE0B6}");
        }
    }
}
