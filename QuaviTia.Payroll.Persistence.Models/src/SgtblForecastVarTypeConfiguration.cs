/*
 * Maps SgtblForecastVar to sgtbl_ForecastVar, keyed by the three-character DeptCcref alone, with
 * eight numeric columns in Cur and Inc groups that default to 0 in the database.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

#nullable disable

namespace QuaviTia.Payroll.Persistence.Models
{
    internal class SgtblForecastVarTypeConfiguration : IEntityTypeConfiguration<SgtblForecastVar>
    {
        public void Configure(EntityTypeBuilder<SgtblForecastVar> entity)
        {
            entity.ToTable("sgtbl_ForecastVar");

            entity.HasKey(e => e.DeptCcref)
                .HasName("PrimaryKey");

            entity.Property(e => e.DeptCcref)
                .HasMaxLength(3)
                .ValueGeneratedNever()
                .HasColumnName("DeptCCRef");

            entity.Property(e => e.DeptCcrefAndName)
                .HasMaxLength(36)
                .HasColumnName("DeptCCRefAndName");

            // The explicit names keep the NI capitals that the property names drop.
            entity.Property(e => e.CurValNi).HasColumnName("CurValNI").HasDefaultValueSql("0");
            entity.Property(e => e.CurValPen).HasDefaultValueSql("0");
            entity.Property(e => e.CurValTotal).HasDefaultValueSql("0");
            entity.Property(e => e.CurValWages).HasDefaultValueSql("0");
            entity.Property(e => e.IncValNi).HasColumnName("IncValNI").HasDefaultValueSql("0");
            entity.Property(e => e.IncValPen).HasDefaultValueSql("0");
            entity.Property(e => e.IncValTotal).HasDefaultValueSql("0");
            entity.Property(e => e.IncValWages).HasDefaultValueSql("0");
        }       
    }
}
