/*
 * Maps PaymentsBatchReference onto the Payments_BatchReference table, renaming the Id column to ID
 * and requiring a BatchReference of at most 50 characters.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace QuaviTia.Payroll.Persistence.Models
{
    class PaymentsBatchReferenceTypeConfiguration : IEntityTypeConfiguration<PaymentsBatchReference>
    {
        public void Configure(EntityTypeBuilder<PaymentsBatchReference> entity)
        {
            entity.ToTable("Payments_BatchReference");

            // With no HasKey call, EF Core's convention takes Id as the key.
            entity.HasIndex(e => e.Id)
                .HasName("ID");

            entity.Property(e => e.Id)
                .HasColumnName("ID");

            // IsRequired makes the column NOT NULL.
            entity.Property(e => e.BatchReference)
                .IsRequired()
                .HasMaxLength(50);
        }
    }
}
