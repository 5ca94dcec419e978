/*
 * Maps the SgtblPostStagingDateDetails entity onto the sgtbl_PostStagingDateDetails table, giving
 * three properties their upper-case column names and making AllDone a required bit column.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace QuaviTia.Payroll.Persistence.Models
{
    internal class SgtblPostStagingDateDetailsTypeConfiguration : IEntityTypeConfiguration<SgtblPostStagingDateDetails>
    {
        public void Configure(EntityTypeBuilder<SgtblPostStagingDateDetails> entity)
        {
            entity.ToTable("sgtbl_PostStagingDateDetails");

            entity.Property(e => e.Id).HasColumnName("ID");

            entity.Property(e => e.TprstagingDate).HasColumnName("TPRStagingDate");

            entity.Property(e => e.Tpradvice).HasColumnName("TPRAdvice");

            // IsRequired makes the column non-nullable, and the default SQL text is written into
            // the schema exactly as given.
            entity.Property(e => e.AllDone)
                .IsRequired()
                .HasColumnType("bit")
                .HasDefaultValueSql("No");
        }
    }
}
