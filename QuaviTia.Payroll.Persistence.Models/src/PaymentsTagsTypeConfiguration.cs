/*
 * Maps the PaymentsTags entity to the Payments_Tags table and names the indexes on its ID, tag
 * name and tag value columns; EF Core calls Configure once while it builds the model.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.EntityFrameworkCore.Storage;

namespace QuaviTia.Payroll.Persistence.Models {
    internal class PaymentsTagsTypeConfiguration : IEntityTypeConfiguration<PaymentsTags>
    {
        public void Configure(EntityTypeBuilder<PaymentsTags> entity)
        {
            entity.ToTable("Payments_Tags");

            entity.HasIndex(e => e.Id)
                .HasName("ID");

            entity.HasIndex(e => e.TagName)
                .HasName("TagName");

            entity.HasIndex(e => e.TagValue)
                .HasName("TagValue");

            // No HasKey call is made, so Id becomes the key by EF convention, and it is stored in
            // a column named ID.
            entity.Property(e => e.Id).HasColumnName("ID");
        }
    }
}
