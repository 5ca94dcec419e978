/*
 * Maps P32 payment rows onto the sgtbl_P32Payments table for EF Core, setting a three-part key and
 * the upper-case column spellings of the NI and bank fields.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace QuaviTia.Payroll.Persistence.Models
{
    /// <summary>
    /// Maps the P32 payments; keyed, as the SDK's mapping identifies them, by posting date and tax
    /// period range.
    /// </summary>
    internal class SgtblP32PaymentsTypeConfiguration : IEntityTypeConfiguration<SgtblP32Payments>
    {
        public void Configure(EntityTypeBuilder<SgtblP32Payments> entity)
        {
            entity.ToTable("sgtbl_P32Payments");

            // Two payments on one date covering periods 1 to 3 and 4 to 6 are separate rows, while
            // repeating the same date and range collides.
            entity.HasKey(e => new { e.PostingDate, e.TaxPeriodFrom, e.TaxPeriodTo });

            // These columns differ from their properties only in letter case, so each stored
            // spelling is set explicitly.
            entity.Property(e => e.Nidue).HasColumnName("NIDue");

            entity.Property(e => e.Nipaid).HasColumnName("NIPaid");

            entity.Property(e => e.IrbankAccOfficeName).HasColumnName("IRBankAccOfficeName");

            entity.Property(e => e.IrbankAccSortCode).HasColumnName("IRBankAccSortCode");

            entity.Property(e => e.IrbankAccNumber).HasColumnName("IRBankAccNumber");

            entity.Property(e => e.IrbankAccName).HasColumnName("IRBankAccName");
        }
    }
}
