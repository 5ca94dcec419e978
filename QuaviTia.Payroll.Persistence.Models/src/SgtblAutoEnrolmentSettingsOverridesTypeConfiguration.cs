/*
 * Maps SgtblAutoEnrolmentSettingsOverrides rows onto sgtbl_AutoEnrolmentSettingsOverrides and keys
 * them on Reference and Type together, so each Reference can have one row per Type.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using QuaviTia.Payroll.Persistence.Models;

namespace QuaviTia.Payroll.Persistence.Models
{
    class SgtblAutoEnrolmentSettingsOverridesTypeConfiguration : IEntityTypeConfiguration<SgtblAutoEnrolmentSettingsOverrides>
    {
        public void Configure(EntityTypeBuilder<SgtblAutoEnrolmentSettingsOverrides> entity)
        {
            entity.ToTable("sgtbl_AutoEnrolmentSettingsOverrides");

            entity.HasKey(e => new { e.Reference, e.Type })
                    .HasName("PrimaryKey");
        }
    }
}
