/*
 * Maps the SgtblUserNames entity onto the sgtbl_UserNames table through EF Core's fluent API.
 * Configure runs when this configuration is applied to a ModelBuilder, and it names the primary
 * key and the index on Uuid, gives many columns SQL defaults, and fixes string lengths and bit
 * types.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace QuaviTia.Payroll.Persistence.Models
{
    internal class SgtblUserNamesTypeConfiguration : IEntityTypeConfiguration<SgtblUserNames>
    {
        public void Configure(EntityTypeBuilder<SgtblUserNames> entity)
        {
            entity.ToTable("sgtbl_UserNames");

            // HasName here names the primary key constraint itself, not a column.
            entity.HasKey(e => e.Reference)
                .HasName("PrimaryKey");

            entity.HasIndex(e => e.Uuid)
                .HasName("UUID");

            // Each HasDefaultValueSql string goes verbatim into the column default that migrations
            // emit. On insert, EF Core also leaves such a column out when the property still holds
            // its CLR default, so the database value is stored instead.
            entity.Property(e => e.Reference).HasDefaultValueSql("0");

            entity.Property(e => e.AccessAnnually)
                .IsRequired()
                .HasColumnType("bit")
                .HasDefaultValueSql("Yes");

            entity.Property(e => e.AccessFort).HasDefaultValueSql("1");

            entity.Property(e => e.AccessFour).HasDefaultValueSql("1");

            entity.Property(e => e.AccessLower).HasDefaultValueSql("1");

            entity.Property(e => e.AccessMonthly).HasDefaultValueSql("1");

            entity.Property(e => e.AccessWeekly).HasDefaultValueSql("1");

            entity.Property(e => e.SecurityClearance).HasDefaultValueSql("0");

            entity.Property(e => e.SuppressAutoEnrolMessages).HasDefaultValueSql("0");

            entity.Property(e => e.SuppressEmployeeMessages).HasDefaultValueSql("0");

            entity.Property(e => e.SuppressOtherMessages).HasDefaultValueSql("0");

            entity.Property(e => e.SuppressProcessMessages).HasDefaultValueSql("0");

            entity.Property(e => e.UserName).HasMaxLength(30);

            entity.Property(e => e.Password).HasMaxLength(31);

            entity.Property(e => e.SecurityQuestion).HasMaxLength(40);

            entity.Property(e => e.SecurityAnswer).HasMaxLength(40);

            entity.Property(e => e.BureauManagerCreated)
                .HasColumnType("bit");

            // The explicit column name keeps the all-capital UUID, which differs from the
            // property's casing.
            entity.Property(e => e.Uuid)
                .HasColumnName("UUID")
                .HasMaxLength(38);

        }
    }
}
