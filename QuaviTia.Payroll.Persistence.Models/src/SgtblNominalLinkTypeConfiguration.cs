using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace QuaviTia.Payroll.Persistence.Models
{
    /// <summary>
    /// Maps the nominal link postings; the key comes from EF Core's convention, the Id property.
    /// </summary>
    internal class SgtblNominalLinkTypeConfiguration : IEntityTypeConfiguration<SgtblNominalLink>
    {
        public void Configure(EntityTypeBuilder<SgtblNominalLink> entity)
        {
            entity.ToTable("sgtbl_NominalLink");

            entity.Property(e => e.Id)
                .HasColumnName("ID");
        }
    }
}
