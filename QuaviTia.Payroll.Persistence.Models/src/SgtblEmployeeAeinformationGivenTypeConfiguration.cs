/*
 * Maps records of information given to employees onto sgtbl_EmployeeAEInformationGiven. It indexes
 * the due date, the type and Reference, and links each row through Reference to a principal that
 * collects them in SgtblEmployeeAeinformationGiven.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace QuaviTia.Payroll.Persistence.Models
{
    internal class SgtblEmployeeAeinformationGivenTypeConfiguration : IEntityTypeConfiguration<SgtblEmployeeAeinformationGiven>
    {
        public void Configure(EntityTypeBuilder<SgtblEmployeeAeinformationGiven> entity)
        {
            entity.ToTable("sgtbl_EmployeeAEInformationGiven");

            entity.HasIndex(e => e.DateDue)
                .HasName("DateDue");

            // Among the indexes here only this one is unique, so inserting a second row with the
            // same Id fails.
            entity.HasIndex(e => e.Id)
                .HasName("ID")
                .IsUnique();

            entity.HasIndex(e => e.InformationType)
                .HasName("InformationType");

            entity.HasIndex(e => e.Reference)
                .HasName("sgtbl_EmployeeDetailssgtbl_EmployeeAEInformationGiven");

            entity.Property(e => e.Id).HasColumnName("ID");

            entity.Property(e => e.InformationType).HasDefaultValueSql("0");

            // Sets a 30-character limit for this column in the model that EF builds.
            entity.Property(e => e.SentByUsername).HasMaxLength(30);

            entity.HasOne(d => d.ReferenceNavigation)
                .WithMany(p => p.SgtblEmployeeAeinformationGiven)
                .HasForeignKey(d => d.Reference)
                .HasConstraintName("sgtbl_EmployeeDetailssgtbl_EmployeeAEInformationGiven");
        }
    }
}
