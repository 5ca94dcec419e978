/*
 * Maps submission settings onto sgtbl_SubmissionSettings: contact and agent details as strings,
 * mostly capped at 50 characters, a set of flags stored as bit columns, and an index on the agent
 * postcode. No key is declared, so Entity Framework Core's convention picks the Id property, which
 * is mapped here to the ID column.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace QuaviTia.Payroll.Persistence.Models
{
    internal class SgtblSubmissionSettingsTypeConfiguration : IEntityTypeConfiguration<SgtblSubmissionSettings>
    {
        public void Configure(EntityTypeBuilder<SgtblSubmissionSettings> entity)
        {
            entity.ToTable("sgtbl_SubmissionSettings");

            // This index is not unique, so several settings rows may share an agent postcode.
            entity.HasIndex(e => e.AgentPostcode)
                .HasName("AgentPostcode");

            // AutoUpdateCheck is configured again further down, and both calls act on the same
            // property, so the column ends up required, typed as bit and carrying this SQL
            // default.
            entity.Property(e => e.AutoUpdateCheck)
                .HasDefaultValueSql("Yes");

            // This flag is required and typed as bit, with 0 as the database-side default for
            // inserted rows.
            entity.Property(e => e.OnOrBeforeRelaxation)
                .IsRequired()
                .HasColumnType("bit")
                .HasDefaultValueSql("0");

            entity.Property(e => e.Id).HasColumnName("ID");

            entity.Property(e => e.DigitalCertificate).HasMaxLength(255);

            entity.Property(e => e.UserName).HasMaxLength(50);

            entity.Property(e => e.Password).HasMaxLength(128);

            entity.Property(e => e.ContactTitle).HasMaxLength(50);

            entity.Property(e => e.ContactForenames).HasMaxLength(50);

            entity.Property(e => e.ContactSurname).HasMaxLength(50);

            entity.Property(e => e.ContactPhone).HasMaxLength(50);

            entity.Property(e => e.ContactEmail).HasMaxLength(50);

            entity.Property(e => e.ContactFax).HasMaxLength(50);

            // The bit-typed flags from here on have no default, unlike OnOrBeforeRelaxation and
            // AutoUpdateCheck.
            entity.Property(e => e.SubmitAsAgent).HasColumnType("bit");

            entity.Property(e => e.AgentName).HasMaxLength(50);

            entity.Property(e => e.AgentAdd1).HasMaxLength(50);

            entity.Property(e => e.AgentAdd2).HasMaxLength(50);

            entity.Property(e => e.AgentAdd3).HasMaxLength(50);

            entity.Property(e => e.AgentAdd4).HasMaxLength(50);

            entity.Property(e => e.AgentAdd5).HasMaxLength(50);

            entity.Property(e => e.AgentPostcode).HasMaxLength(50);

            entity.Property(e => e.AgentCountry).HasMaxLength(50);

            entity.Property(e => e.SupressMessages).HasColumnType("bit");

            entity.Property(e => e.ClearCarFlag).HasColumnType("bit");

            entity.Property(e => e.CheckForNewMessages).HasColumnType("bit");

            entity.Property(e => e.AutoUpdateCheck)
                .IsRequired()
                .HasColumnType("bit");

            entity.Property(e => e.AgentContactForename).HasMaxLength(50);

            entity.Property(e => e.AgentContactSurname).HasMaxLength(50);
        }
    }
}
