/*
 * Maps student loan rate rows onto sgtbl_StudentLoanRates, tying each rate and threshold to a plan
 * type through SlrplanType.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace QuaviTia.Payroll.Persistence.Models
{
    internal class SgtblStudentLoanRatesTypeConfiguration : IEntityTypeConfiguration<SgtblStudentLoanRates>
    {
        public void Configure(EntityTypeBuilder<SgtblStudentLoanRates> entity)
        {
            entity.HasKey(e => e.Reference)
                .HasName("PrimaryKey");

            entity.ToTable("sgtbl_StudentLoanRates");

            // The index shares its name with the constraint below, so the foreign key column is
            // indexed for joins.
            entity.HasIndex(e => e.SlrplanType)
                .HasName("sgtbl_StudentLoanPlanTypesgtbl_StudentLoanRates");

            entity.Property(e => e.Reference).HasDefaultValueSql("0");

            entity.Property(e => e.SlrplanType)
                .HasColumnName("SLRPlanType")
                .HasDefaultValueSql("0");

            entity.Property(e => e.Slrrate)
                .HasColumnName("SLRRate")
                .HasDefaultValueSql("0");

            entity.Property(e => e.Slrthreshold)
                .HasColumnName("SLRThreshold")
                .HasDefaultValueSql("0");

            // The foreign key targets the plan type's Slrtype code rather than its Reference key,
            // so SlrplanType holds a plan code, and deleting a plan type cascades to its rate
            // rows.
            entity.HasOne(d => d.SlrplanTypeNavigation)
                .WithMany(p => p.SgtblStudentLoanRates)
                .HasPrincipalKey(p => p.Slrtype)
                .HasForeignKey(d => d.SlrplanType)
                .HasConstraintName("sgtbl_StudentLoanPlanTypesgtbl_StudentLoanRates")
                .OnDelete(DeleteBehavior.Cascade);
        }
    }
}
