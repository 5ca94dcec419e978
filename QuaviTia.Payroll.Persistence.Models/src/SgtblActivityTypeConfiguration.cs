/*
 * Maps SgtblActivity to sgtbl_Activity with a five-column key, a 30-character UserName and SQL
 * defaults of 0 for Activity and Reference.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.EntityFrameworkCore.Storage;

namespace QuaviTia.Payroll.Persistence.Models {
    internal class SgtblActivityTypeConfiguration : IEntityTypeConfiguration<SgtblActivity>
    {
        public void Configure(EntityTypeBuilder<SgtblActivity> entity)
        {
            entity.ToTable("sgtbl_Activity");

            // Two rows clash only when all five values match, so the same user and activity may be
            // stored again under another machine or OS user name.
            entity.HasKey(e => new { e.MachineName, e.UserName, e.Activity, e.Reference, e.OsUserName })
                .HasName("PrimaryKey");

            entity.Property(e => e.UserName).HasMaxLength(30);

            entity.Property(e => e.Activity).HasDefaultValueSql("0");

            entity.Property(e => e.Reference).HasDefaultValueSql("0");
        }
    }
}
