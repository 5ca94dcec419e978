/*
 * Tells EF Core how the SgtblContactAddress entity maps to the sgtbl_ContactAddress table. The
 * table holds three sets of address and contact columns, prefixed IR, DSS and Sage, and each set's
 * postcode is indexed. Most properties differ from their columns only in letter case, so
 * HasColumnName fixes the exact spelling. Every string gets a length cap, and only some Sage
 * columns carry database defaults.
 */
#nullable enable
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace QuaviTia.Payroll.Persistence.Models
{
    internal class SgtblContactAddressTypeConfiguration : IEntityTypeConfiguration<SgtblContactAddress>
    {
        public void Configure(EntityTypeBuilder<SgtblContactAddress> entity)
        {
            entity.ToTable("sgtbl_ContactAddress");

            // Each index is named after the column it covers. None is marked unique, so several
            // rows may share a postcode.
            entity.HasIndex(e => e.Dsspostcode)
                .HasName("DSSPostcode");

            entity.HasIndex(e => e.Irpostcode)
                .HasName("IRPostcode");

            entity.HasIndex(e => e.SagePostCode)
                .HasName("SagePostCode");

            // No HasKey call appears here, so the key comes from EF Core's convention for a
            // property named Id. This line only sets its column name to ID.
            entity.Property(e => e.Id).HasColumnName("ID");

            entity.Property(e => e.TaxRef).HasMaxLength(30);

            // The IR and DSS groups share one layout: five 30-character address lines, an
            // 8-character postcode, 30-character contact, fax and phone fields, and a
            // 255-character email. None of them has a default.
            entity.Property(e => e.Iraddr1)
                .HasColumnName("IRAddr1")
                .HasMaxLength(30);

            entity.Property(e => e.Iraddr2)
                .HasColumnName("IRAddr2")
                .HasMaxLength(30);

            entity.Property(e => e.Iraddr3)
                .HasColumnName("IRAddr3")
                .HasMaxLength(30);

            entity.Property(e => e.Iraddr4)
                .HasColumnName("IRAddr4")
                .HasMaxLength(30);

            entity.Property(e => e.Iraddr5)
                .HasColumnName("IRAddr5")
                .HasMaxLength(30);

            entity.Property(e => e.Irpostcode)
                .HasColumnName("IRPostcode")
                .HasMaxLength(8);

            entity.Property(e => e.Ircontact)
                .HasColumnName("IRContact")
                .HasMaxLength(30);

            entity.Property(e => e.Iremail)
                .HasColumnName("IREMail")
                .HasMaxLength(255);

            entity.Property(e => e.Irfax)
                .HasColumnName("IRFax")
                .HasMaxLength(30);

            entity.Property(e => e.Irtel)
                .HasColumnName("IRTel")
                .HasMaxLength(30);

            entity.Property(e => e.Dssref)
                .HasColumnName("DSSRef")
                .HasMaxLength(30);

            entity.Property(e => e.Dssaddr1)
                .HasColumnName("DSSAddr1")
                .HasMaxLength(30);

            entity.Property(e => e.Dssaddr2)
                .HasColumnName("DSSAddr2")
                .HasMaxLength(30);

            entity.Property(e => e.Dssaddr3)
                .HasColumnName("DSSAddr3")
                .HasMaxLength(30);

            entity.Property(e => e.Dssaddr4)
                .HasColumnName("DSSAddr4")
                .HasMaxLength(30);

            entity.Property(e => e.Dssaddr5)
                .HasColumnName("DSSAddr5")
                .HasMaxLength(30);

            entity.Property(e => e.Dsspostcode)
                .HasColumnName("DSSPostcode")
                .HasMaxLength(8);

            entity.Property(e => e.Dsscontact)
                .HasColumnName("DSSContact")
                .HasMaxLength(30);

            entity.Property(e => e.Dssemail)
                .HasColumnName("DSSEMail")
                .HasMaxLength(255);

            entity.Property(e => e.Dssfax)
                .HasColumnName("DSSFax")
                .HasMaxLength(30);

            entity.Property(e => e.Dsstel)
                .HasColumnName("DSSTel")
                .HasMaxLength(30);

            // Defaults are raw SQL text, quotes included. When the property still holds its CLR
            // default, EF Core leaves the column out of the INSERT, so the database fills in this
            // value.
            entity.Property(e => e.SageAddr1)
                .HasMaxLength(30)
                .HasDefaultValueSql("\"Example Business Park\"");

            entity.Property(e => e.SageAddr2)
                .HasMaxLength(30)
                .HasDefaultValueSql("\"Sampletown\"");

            // Address lines three to five have no default, so they are saved exactly as the entity
            // holds them.
            entity.Property(e => e.SageAddr3).HasMaxLength(30);

            entity.Property(e => e.SageAddr4).HasMaxLength(30);

            entity.Property(e => e.SageAddr5).HasMaxLength(30);

            entity.Property(e => e.SagePostCode)
                .HasMaxLength(8)
                .HasDefaultValueSql("\"AB1 2CD\"");

            // Of the Sage properties, only SageEmail has a column name that differs from its
            // property name. It gets the same 255-character cap as the other email columns.
            entity.Property(e => e.SageEmail)
                .HasColumnName("SageEMail")
                .HasMaxLength(255)
                .HasDefaultValueSql("\"support@vendor.example\"");

            entity.Property(e => e.SageFax)
                .HasMaxLength(30)
                .HasDefaultValueSql("\"0100 000 0001\"");

            entity.Property(e => e.SageTel)
                .HasMaxLength(30)
                .HasDefaultValueSql("\"0100 000 0002\"");
        }
    }
}
