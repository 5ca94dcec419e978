/*
 * Maps the SgtblPaymentHistory entity onto the sgtbl_PaymentHistory table for Entity Framework
 * Core when the model is built. It sets a three-part primary key, named single-column indexes,
 * string lengths, database-side defaults and bit column types. It also links each row to a
 * principal entity through HistoryRef. Several properties are configured in two separate calls,
 * and EF Core merges those settings onto the same property.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace QuaviTia.Payroll.Persistence.Models
{
    internal class SgtblPaymentHistoryTypeConfiguration : IEntityTypeConfiguration<SgtblPaymentHistory>
    {
        public void Configure(EntityTypeBuilder<SgtblPaymentHistory> entity)
        {
            entity.ToTable("sgtbl_PaymentHistory");

            // A row is identified only by the combination of HistoryRef, Instance and
            // PaymentReference, so one HistoryRef can own many payment rows.
            entity.HasKey(e => new { e.HistoryRef, e.Instance, e.PaymentReference })
                .HasName("PrimaryKey");

            // These are separate non-unique indexes on single columns, named as given in the
            // database.
            entity.HasIndex(e => e.HistoryRef)
                .HasName("HistoryRef");

            entity.HasIndex(e => e.Instance)
                .HasName("Instance");

            entity.HasIndex(e => e.PaymentReference)
                .HasName("PaymentReference");

            entity.HasIndex(e => e.ProcessDate)
                .HasName("ProcessDate");

            entity.HasIndex(e => e.Reference)
                .HasName("Reference");

            entity.Property(e => e.HistoryRef).HasMaxLength(24);

            entity.Property(e => e.Description).HasMaxLength(30);

            // With a SQL default set, EF Core leaves the column out of an INSERT when the property
            // holds its CLR default, so the database supplies the value.
            entity.Property(e => e.Instance).HasDefaultValueSql("0");

            entity.Property(e => e.PaymentReference).HasDefaultValueSql("0");

            entity.Property(e => e.AmtCur).HasDefaultValueSql("0");

            entity.Property(e => e.AmtHol).HasDefaultValueSql("0");

            entity.Property(e => e.AmtTotal).HasDefaultValueSql("0");

            entity.Property(e => e.Drflag).HasDefaultValueSql("No");

            entity.Property(e => e.HrsNoCur).HasDefaultValueSql("0");

            entity.Property(e => e.HrsNoHol).HasDefaultValueSql("0");

            entity.Property(e => e.RateAmtCur).HasDefaultValueSql("0");

            entity.Property(e => e.RateAmtHol).HasDefaultValueSql("0");

            entity.Property(e => e.Reference).HasDefaultValueSql("0");

            // IsRequired makes the column NOT NULL, so saving a null Status fails.
            entity.Property(e => e.Status)
                .IsRequired()
                .HasMaxLength(12);

            entity.Property(e => e.SubType).HasDefaultValueSql("0");

            entity.Property(e => e.TaxFlag).HasColumnType("bit");

            entity.Property(e => e.TerminationPayment)
                .IsRequired()
                .HasColumnType("bit")
                .HasDefaultValueSql("No");

            entity.Property(e => e.TrivialReason).HasDefaultValueSql("0");

            entity.Property(e => e.UncrystallisedFundsFlag).HasDefaultValueSql("No");

            entity.Property(e => e.ValueTd)
                .HasColumnName("ValueTD")
                .HasDefaultValueSql("0");

            entity.Property(e => e.Bikflag)
                .IsRequired()
                .HasColumnName("BIKFlag")
                .HasColumnType("bit")
                .HasDefaultValueSql("No");

            entity.Property(e => e.Ccaeoflag)
                .HasColumnName("CCAEOFlag")
                .HasColumnType("bit");

            entity.Property(e => e.Ctaeoflag)
                .HasColumnName("CTAEOFlag")
                .HasColumnType("bit");

            // This adds required and bit settings to the default already set for Drflag above,
            // because both calls configure the same property.
            entity.Property(e => e.Drflag)
                .IsRequired()
                .HasColumnName("DRFlag")
                .HasColumnType("bit");

            entity.Property(e => e.Nicflag)
                .HasColumnName("NICFlag")
                .HasColumnType("bit");

            entity.Property(e => e.OtherAttachFlag).HasColumnType("bit");

            entity.Property(e => e.PensnFlag).HasColumnType("bit");

            // Like Drflag, this merges with the default configured earlier for the same property.
            entity.Property(e => e.UncrystallisedFundsFlag)
                .IsRequired()
                .HasColumnType("bit");

            // Each principal owns many rows. HasPrincipalKey targets the principal's HistoryRef,
            // which EF Core treats as an alternate key if it is not that entity's primary key.
            entity.HasOne(d => d.HistoryRefNavigation)
                .WithMany(p => p.SgtblPaymentHistory)
                .HasPrincipalKey(p => p.HistoryRef)
                .HasForeignKey(d => d.HistoryRef)
                .HasConstraintName("{637C4136-591E-4C85-8325-44901E374477}");
        }
    }
}
