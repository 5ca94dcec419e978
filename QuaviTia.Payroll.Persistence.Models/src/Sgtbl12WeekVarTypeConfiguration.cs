/*
 * Maps Sgtbl12WeekVar to sgtbl_12Week_Var with a key on EmpRef and TaxWeek, so each pair has at
 * most one row. It also gives database defaults of 0 to the two key columns and to TotalHours and
 * TotalPay.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.EntityFrameworkCore.Storage;

namespace QuaviTia.Payroll.Persistence.Models {
    internal class Sgtbl12WeekVarTypeConfiguration : IEntityTypeConfiguration<Sgtbl12WeekVar>
    {
        public void Configure(EntityTypeBuilder<Sgtbl12WeekVar> entity)
        {
            entity.ToTable("sgtbl_12Week_Var");

            entity.HasKey(e => new { e.EmpRef, e.TaxWeek })
                .HasName("PrimaryKey");

            entity.Property(e => e.EmpRef).HasDefaultValueSql("0");

            entity.Property(e => e.TaxWeek).HasDefaultValueSql("0");

            entity.Property(e => e.TotalHours).HasDefaultValueSql("0");

            entity.Property(e => e.TotalPay).HasDefaultValueSql("0");
        }
    }
}
