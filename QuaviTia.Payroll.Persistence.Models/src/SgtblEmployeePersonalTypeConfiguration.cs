/*
 * Describes to Entity Framework Core how the employee personal-details entity maps onto its table,
 * covering key and index names, column lengths, renamed columns, SQL defaults and three
 * relationships. Configure holds no state and runs while the model is built, so each setting
 * shapes generated migrations and the SQL that queries and saves send. The key column Reference
 * also serves as the foreign key of a one-to-one link, so a personal row shares its key with the
 * row reached through ReferenceNavigation. Cost centre and department are many-to-one links.
 */
using QuaviTia.Payroll.Common;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

// ReSharper disable once CheckNamespace

namespace QuaviTia.Payroll.Persistence.Models
{
    internal class SgtblEmployeePersonalTypeConfiguration
        : IEntityTypeConfiguration<SgtblEmployeePersonal>
    {
        public void Configure(EntityTypeBuilder<SgtblEmployeePersonal> entity)
        {
            // Naming the key constraint gives it this exact database name instead of one derived
            // by convention; the picture and pattern mappings use the same key name.
            entity.HasKey(e => e.Reference)
                .HasName("PrimaryKey");

            // Each HasIndex below creates a non-unique index under the given name, kept exactly as
            // written even where it differs from the property, as DepartmentReference1 does for
            // the cost-centre column.
            entity.HasIndex(e => e.ContactPostcode)
                .HasName("ContactPostcode");

            entity.HasIndex(e => e.CostCentreReference)
                .HasName("DepartmentReference1");

            entity.HasIndex(e => e.DepartmentReference)
                .HasName("DepartmentReference");

            entity.HasIndex(e => e.DirectorStatus)
                .HasName("DirectorStatus");

            entity.HasIndex(e => e.Postcode)
                .HasName("Postcode");

            // This is a unique index on the key column, and it carries the same name as the
            // one-to-one constraint configured at the end of this method.
            entity.HasIndex(e => e.Reference)
                .HasName("{5ADB0761-6B77-44DA-9DA8-E77823486396}")
                .IsUnique();

            entity.HasIndex(e => e.SagePaymentsPayeeId)
                .HasName("SagePaymentsPayeeID");

            entity.HasIndex(e => e.WorkEndDate)
                .HasName("WorkEndDate");

            entity.HasIndex(e => e.WorksNumber)
                .HasName("WorksNumber");

            // With a SQL default configured, EF Core leaves a key still at its CLR default out of
            // the insert, so an unset Reference is stored as 0 by the database.
            entity.Property(e => e.Reference).HasDefaultValueSql("0");

            // These lengths size the columns in migrations and in parameters. EF Core does not
            // check them before saving, so a 31-character surname reaches the database and is
            // handled there.
            entity.Property(e => e.Surname).HasMaxLength(30);

            entity.Property(e => e.Forename).HasMaxLength(30);

            entity.Property(e => e.Title).HasMaxLength(10);

            entity.Property(e => e.Initials).HasMaxLength(2);

            entity.Property(e => e.Address1).HasMaxLength(30);

            entity.Property(e => e.Address2).HasMaxLength(30);

            entity.Property(e => e.Address3).HasMaxLength(30);

            entity.Property(e => e.Address4).HasMaxLength(30);

            entity.Property(e => e.Address5).HasMaxLength(30);

            entity.Property(e => e.Country).HasMaxLength(30);

            entity.Property(e => e.CountryCode).HasMaxLength(60);

            entity.Property(e => e.Postcode).HasMaxLength(8);

            entity.Property(e => e.EmailAddress).HasMaxLength(255);

            entity.Property(e => e.Telephone).HasMaxLength(30);

            entity.Property(e => e.MobileTelephone).HasMaxLength(30);

            entity.Property(e => e.Gender).HasMaxLength(7);

            entity.Property(e => e.MaritalStatus).HasMaxLength(17);

            // The name is set explicitly because the convention would take the column name from
            // the property's casing, and the stored column is NINumber.
            entity.Property(e => e.Ninumber)
                .HasColumnName("NINumber")
                .HasMaxLength(9);

            // This forces the store type to bit instead of the type EF Core would infer from the
            // property.
            entity.Property(e => e.OnHoldFlag).HasColumnType("bit");

            entity.Property(e => e.WorksNumber).HasMaxLength(30);

            entity.Property(e => e.Contact).HasMaxLength(30);

            entity.Property(e => e.Relationship).HasMaxLength(30);

            entity.Property(e => e.ContactTel).HasMaxLength(30);

            entity.Property(e => e.Deceased).HasMaxLength(1);

            entity.Property(e => e.Disabled).HasColumnType("bit");

            entity.Property(e => e.Nationality).HasMaxLength(30);

            entity.Property(e => e.EthnicOrigin).HasMaxLength(30);

            entity.Property(e => e.ContactAddress1).HasMaxLength(30);

            entity.Property(e => e.ContactAddress2).HasMaxLength(30);

            entity.Property(e => e.ContactAddress3).HasMaxLength(30);

            entity.Property(e => e.ContactAddress4).HasMaxLength(30);

            entity.Property(e => e.ContactAddress5).HasMaxLength(30);

            entity.Property(e => e.ContactPostcode).HasMaxLength(30);

            entity.Property(e => e.ContactMobile).HasMaxLength(30);

            entity.Property(e => e.ContactEmail).HasMaxLength(30);

            entity.Property(e => e.ContactPermissionConfirmed).HasColumnType("bit");

            entity.Property(e => e.PreviousSurname).HasMaxLength(30);

            entity.Property(e => e.PassportNumber).HasMaxLength(30);

            // This column is named explicitly like NINumber. It is a three-character text column,
            // separate from CostCentreReference, which carries the cost-centre foreign key.
            entity.Property(e => e.Ccreference)
                .HasColumnName("CCReference")
                .HasMaxLength(3);

            // An insert that leaves these references unset stores 0, and that value must still
            // satisfy the foreign keys configured at the end.
            entity.Property(e => e.CostCentreReference).HasDefaultValueSql("0");

            entity.Property(e => e.DepartmentReference).HasDefaultValueSql("0");

            // IsRequired makes the column non-nullable, and the SQL default is written into the
            // schema as given. UseAttachTables below is set up the same way.
            entity.Property(e => e.DirectorFlag)
                .IsRequired()
                .HasColumnType("bit")
                .HasDefaultValueSql("No");

            entity.Property(e => e.DirectorStatus).HasDefaultValueSql("0");

            entity.Property(e => e.NoOfDaysHolAccrued).HasDefaultValueSql("0");

            entity.Property(e => e.PayStatus).HasDefaultValueSql("0");

            entity.Property(e => e.QdpatternStartDate).HasColumnName("QDPatternStartDate");

            // Both right-to-work fields default to -1 in the database, while the other numeric
            // defaults here are 0.
            entity.Property(e => e.RightToWorkConfirmStatus).HasDefaultValueSql("-1");

            entity.Property(e => e.RightToWorkDocumentType).HasDefaultValueSql("-1");

            entity.Property(e => e.Sensitivity).HasDefaultValueSql("0");

            entity.Property(e => e.UseAttachTables)
                .IsRequired()
                .HasColumnType("bit")
                .HasDefaultValueSql("No");

            entity.Property(e => e.Analysis1).HasMaxLength(50);

            entity.Property(e => e.Analysis2).HasMaxLength(50);

            entity.Property(e => e.Analysis3).HasMaxLength(50);

            entity.Property(e => e.BriefNotes).HasMaxLength(255);

            // This sets the column name with an upper-case ID and a 32-character cap. The index on
            // this column above uses the same name.
            entity.Property(e => e.SagePaymentsPayeeId)
                .HasColumnName("SagePaymentsPayeeID")
                .HasMaxLength(32);

            // The generic HasForeignKey marks this entity as the dependent side and reuses its key
            // as the foreign key. As a result, principal row 42 pairs only with personal row 42.
            entity.HasOne(d => d.ReferenceNavigation)
                .WithOne(p => p.SgtblEmployeePersonal)
                .HasForeignKey<SgtblEmployeePersonal>(d => d.Reference)
                .HasConstraintName("{5ADB0761-6B77-44DA-9DA8-E77823486396}");

            // Many personal rows can point at one cost centre. No constraint name is given, so EF
            // Core derives one.
            entity.HasOne(d => d.SgtblCostCentre)
                .WithMany(p => p.SgtblEmployeePersonals)
                .HasForeignKey(d => d.CostCentreReference);

            entity.HasOne(d => d.SgtblDepartment)
                .WithMany(p => p.SgtblEmployeePersonals)
                .HasForeignKey(d => d.DepartmentReference);
        }
    }
}
