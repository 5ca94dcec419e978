/*
 * Maps the year-end progress entity to its table for Entity Framework Core, keyed by the tax year
 * being run. Every other configured property is a required bit flag whose database default is the
 * SQL text "No". The flags fall into three groups: printed report copies, RTI stages and numbered
 * steps. Column names follow the property names except where HasColumnName restores capitalised
 * acronyms such as NIC, PAYE and RTI.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace QuaviTia.Payroll.Persistence.Models
{
    internal class SgtblTyeprogressTypeConfiguration : IEntityTypeConfiguration<SgtblTyeprogress>
    {
        public void Configure(EntityTypeBuilder<SgtblTyeprogress> entity)
        {
            entity.ToTable("sgtbl_TYEProgress");

            // A single-column key allows only one progress row per tax-year value. The constraint
            // is named "PrimaryKey", as in the tax-parameters table.
            entity.HasKey(e => e.CurrentTaxYearRun)
                .HasName("PrimaryKey");

            // IsRequired makes the column non-nullable, and HasColumnType fixes its SQL type as
            // bit. HasDefaultValueSql passes its argument through as raw SQL text, so "No" is
            // written verbatim into the generated column default rather than converted from a C#
            // value. Every flag below repeats this pattern.
            entity.Property(e => e.P11Nicprinted)
                .IsRequired()
                .HasColumnType("bit")
                .HasColumnName("P11NICPrinted")
                .HasDefaultValueSql("No");

            entity.Property(e => e.P11Payeprinted)
                .IsRequired()
                .HasColumnType("bit")
                .HasColumnName("P11PAYEPrinted")
                .HasDefaultValueSql("No");

            entity.Property(e => e.P1460dotMatrixPrinted)
                .IsRequired()
                .HasColumnType("bit")
                .HasColumnName("P1460DotMatrixPrinted")
                .HasDefaultValueSql("No");

            entity.Property(e => e.P1460LaserEeCopyPrinted)
                .IsRequired()
                .HasColumnType("bit")
                .HasColumnName("P1460LaserEeCopyPrinted")
                .HasDefaultValueSql("No");

            // The column name spells out "NI" in capitals. Without the override it would follow
            // the property's "Ni" casing.
            entity.Property(e => e.P1460LaserNicopyPrinted)
                .IsRequired()
                .HasColumnType("bit")
                .HasColumnName("P1460LaserNICopyPrinted")
                .HasDefaultValueSql("No");

            entity.Property(e => e.P1460LaserTaxCopyPrinted)
                .IsRequired()
                .HasColumnType("bit")
                .HasColumnName("P1460LaserTaxCopyPrinted")
                .HasDefaultValueSql("No");

            entity.Property(e => e.P32ByMonthPrinted)
                .IsRequired()
                .HasColumnType("bit")
                .HasColumnName("P32ByMonthPrinted")
                .HasDefaultValueSql("No");

            // HasColumnName replaces the convention name, which would otherwise be the property
            // name spelled exactly as RtideclarationsCompleted.
            entity.Property(e => e.RtideclarationsCompleted)
                .IsRequired()
                .HasColumnType("bit")
                .HasColumnName("RTIDeclarationsCompleted")
                .HasDefaultValueSql("No");

            entity.Property(e => e.RtisubmissionCompleted)
                .IsRequired()
                .HasColumnType("bit")
                .HasColumnName("RTISubmissionCompleted")
                .HasDefaultValueSql("No");

            // The step flags have no HasColumnName, so each column takes its property name
            // unchanged. For example, Step7ACompleted maps to a column of that exact name.
            entity.Property(e => e.Step1Completed)
                .IsRequired()
                .HasColumnType("bit")
                .HasDefaultValueSql("No");

            entity.Property(e => e.Step2Completed)
                .IsRequired()
                .HasColumnType("bit")
                .HasDefaultValueSql("No");

            entity.Property(e => e.Step3Completed)
                .IsRequired()
                .HasColumnType("bit")
                .HasDefaultValueSql("No");

            entity.Property(e => e.Step4Completed)
                .IsRequired()
                .HasColumnType("bit")
                .HasDefaultValueSql("No");

            entity.Property(e => e.Step5Completed)
                .IsRequired()
                .HasColumnType("bit")
                .HasDefaultValueSql("No");

            entity.Property(e => e.Step6Completed)
                .IsRequired()
                .HasColumnType("bit")
                .HasDefaultValueSql("No");

            entity.Property(e => e.Step7Completed)
                .IsRequired()
                .HasColumnType("bit")
                .HasDefaultValueSql("No");

            // This extra flag between step 7 and step 8 is configured the same way as the numbered
            // ones, so it is also required, typed bit and defaulted to "No".
            entity.Property(e => e.Step7ACompleted)
                .IsRequired()
                .HasColumnType("bit")
                .HasDefaultValueSql("No");

            entity.Property(e => e.Step8Completed)
                .IsRequired()
                .HasColumnType("bit")
                .HasDefaultValueSql("No");

            entity.Property(e => e.Step9Completed)
                .IsRequired()
                .HasColumnType("bit")
                .HasDefaultValueSql("No");

            entity.Property(e => e.Step10Completed)
                .IsRequired()
                .HasColumnType("bit")
                .HasDefaultValueSql("No");

            entity.Property(e => e.Step11Completed)
                .IsRequired()
                .HasColumnType("bit")
                .HasDefaultValueSql("No");

            // A flag property added to the entity but not configured here would get neither the
            // "No" default nor the forced bit type, and its nullability would follow its CLR type.
            entity.Property(e => e.Step12Completed)
                .IsRequired()
                .HasColumnType("bit")
                .HasDefaultValueSql("No");
        }
    }
}
