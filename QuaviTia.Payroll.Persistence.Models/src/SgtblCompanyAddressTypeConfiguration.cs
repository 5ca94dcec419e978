/*
 * Maps SgtblCompanyAddress rows onto sgtbl_CompanyAddress. It adds five non-unique indexes, caps
 * the lengths of the name, address, contact, tax and bank columns, and renames the columns whose
 * spelling differs from the property names. No key is configured here, so EF Core's convention
 * makes the property Id, mapped to column ID, the key. Two sets of address fields sit side by
 * side: Addr1 to Addr5 with Postcode, and an HMRC-prefixed set with its own postcode and country.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using QuaviTia.Payroll.Persistence.Models;

namespace QuaviTia.Payroll.Persistence.Models
{
    class SgtblCompanyAddressTypeConfiguration : IEntityTypeConfiguration<SgtblCompanyAddress>
    {
        public void Configure(EntityTypeBuilder<SgtblCompanyAddress> entity)
        {
            entity.ToTable("sgtbl_CompanyAddress");

            // Index names do not always follow the property: the HMRC postcode index is named
            // Postcode1 and the sort code index PAYESortCode. SQL that refers to an index must use
            // these names.
            entity.HasIndex(e => e.Hmrcpostcode)
                    .HasName("Postcode1");

            entity.HasIndex(e => e.IrbankAccSortCode)
                    .HasName("PAYESortCode");

            entity.HasIndex(e => e.PayrollId)
                    .HasName("PayrollId");

            entity.HasIndex(e => e.Postcode)
                    .HasName("Postcode");

            // This index is named HMRCPayeeID even though it covers SagePaymentsPayeeId.
            entity.HasIndex(e => e.SagePaymentsPayeeId)
                    .HasName("HMRCPayeeID");

            entity.Property(e => e.Name).HasMaxLength(90);

            entity.Property(e => e.Addr1).HasMaxLength(30);

            entity.Property(e => e.Addr2).HasMaxLength(30);

            entity.Property(e => e.Addr3).HasMaxLength(30);

            entity.Property(e => e.Addr4).HasMaxLength(30);

            entity.Property(e => e.Addr5).HasMaxLength(30);

            // Both postcode columns here are capped at 8 characters, the same as ContactPostcode
            // in the settings table.
            entity.Property(e => e.Postcode).HasMaxLength(8);

            entity.Property(e => e.Tel).HasMaxLength(30);

            entity.Property(e => e.TaxOfficeName).HasMaxLength(30);

            entity.Property(e => e.TaxDistrict).HasMaxLength(3);

            entity.Property(e => e.TaxRef).HasMaxLength(30);

            entity.Property(e => e.Fax).HasMaxLength(30);

            entity.Property(e => e.Email)
                    .HasColumnName("EMail")
                    .HasMaxLength(255);

            // The property Irreference2 maps to IRReference_2; the underscore in the column name
            // is why HasColumnName is needed.
            entity.Property(e => e.Irreference2)
                    .HasColumnName("IRReference_2")
                    .HasMaxLength(2);

            entity.Property(e => e.Irreference3)
                    .HasColumnName("IRReference_3")
                    .HasMaxLength(12);

            entity.Property(e => e.IrbankAccOfficeName)
                    .HasColumnName("IRBankAccOfficeName")
                    .HasMaxLength(30);

            entity.Property(e => e.IrbankAccSortCode)
                    .HasColumnName("IRBankAccSortCode")
                    .HasMaxLength(8);

            entity.Property(e => e.IrbankAccNumber)
                    .HasColumnName("IRBankAccNumber")
                    .HasMaxLength(8);

            entity.Property(e => e.IrbankAccName)
                    .HasColumnName("IRBankAccName")
                    .HasMaxLength(40);

            entity.Property(e => e.Hmrcaddress1)
                    .HasColumnName("HMRCAddress1")
                    .HasMaxLength(30);

            entity.Property(e => e.Hmrcaddress2)
                    .HasColumnName("HMRCAddress2")
                    .HasMaxLength(30);

            entity.Property(e => e.Hmrcaddress3)
                    .HasColumnName("HMRCAddress3")
                    .HasMaxLength(30);

            entity.Property(e => e.Hmrcaddress4)
                    .HasColumnName("HMRCAddress4")
                    .HasMaxLength(30);

            entity.Property(e => e.Hmrcaddress5)
                    .HasColumnName("HMRCAddress5")
                    .HasMaxLength(30);

            entity.Property(e => e.Hmrcpostcode)
                    .HasColumnName("HMRCPostcode")
                    .HasMaxLength(8);

            entity.Property(e => e.Hmrccountry)
                    .HasColumnName("HMRCCountry")
                    .HasMaxLength(30);

            entity.Property(e => e.PayrollId).HasMaxLength(30);

            entity.Property(e => e.NatWestBanklineRef).HasMaxLength(4);

            // MergedData is NOT NULL with a default of 0, so an insert that omits it still gets a
            // value.
            entity.Property(e => e.MergedData)
                    .IsRequired()
                    .HasColumnType("bit")
                    .HasDefaultValueSql("0");

            entity.Property(e => e.Id)?.HasColumnName("ID");

            // At 32 characters this is wider than the IRReference columns; it is also the column
            // behind the HMRCPayeeID index.
            entity.Property(e => e.SagePaymentsPayeeId)
                    .HasColumnName("SagePaymentsPayeeID")
                    .HasMaxLength(32);
        }
    }
}
