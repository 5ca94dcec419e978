/*
 * Maps the employee loan entity to the sgtbl_EmployeeLoan table once this configuration is applied
 * to an EF Core model builder. It gives the table a three-part key, zero column defaults, and
 * required links to an employee details row and a loan type row.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using QuaviTia.Payroll.Persistence.Models;

namespace QuaviTia.Payroll.Persistence.Models
{
    internal class SgtblEmployeeLoanTypeConfiguration : IEntityTypeConfiguration<SgtblEmployeeLoan>
    {
        public void Configure(EntityTypeBuilder<SgtblEmployeeLoan> entity)
        {
            entity.ToTable("sgtbl_EmployeeLoan");

            // One employee may hold the same loan type more than once if each row has its own
            // Instance, e.g. keys (7, 3, 1) and (7, 3, 2).
            entity.HasKey(e => new { e.Reference, e.LoanReference, e.Instance })
                .HasName("PrimaryKey");

            entity.HasIndex(e => e.Instance)
                .HasName("Instance");

            entity.HasIndex(e => e.LoanReference)
                .HasName("LoanReference");

            entity.HasIndex(e => e.Reference)
                .HasName("sgtbl_EmployeeDetailssgtbl_EmployeeLoan");

            // A default SQL value makes EF leave a property that is still 0 out of the INSERT, so
            // the column default fills it.
            entity.Property(e => e.Reference).HasDefaultValueSql("0");

            entity.Property(e => e.LoanReference).HasDefaultValueSql("0");

            entity.Property(e => e.Instance).HasDefaultValueSql("0");

            entity.Property(e => e.Amount).HasDefaultValueSql("0");

            entity.Property(e => e.AmountPaidTd).HasColumnName("AmountPaidTD").HasDefaultValueSql("0");

            entity.Property(e => e.AmtPaidCur).HasDefaultValueSql("0");

            entity.Property(e => e.AmtPaidHol).HasDefaultValueSql("0");

            entity.Property(e => e.AmtToPayCur).HasDefaultValueSql("0");

            entity.Property(e => e.AmtToPayHol).HasDefaultValueSql("0");

            entity.Property(e => e.Ndr).HasColumnName("NDR").HasDefaultValueSql("0");

            entity.Property(e => e.Status).HasDefaultValueSql("0");

            entity.HasOne(d => d.ReferenceNavigation)
                   .WithMany(p => p.SgtblEmployeeLoan)     
                .HasForeignKey(d => d.Reference)            
                .HasConstraintName("sgtbl_EmployeeDetailssgtbl_EmployeeLoan");

            // The loan type exposes no collection of these rows. The employee link above has no
            // OnDelete and a key-part foreign key, so it keeps EF's cascade default; a loan type
            // delete is not cascaded by the database.
            entity.HasOne(d => d.LoanReferenceNavigation)
                   .WithMany()
                .HasForeignKey(d => d.LoanReference)        
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("sgtbl_LoanTypesgtbl_EmployeeLoan");
        }
    }
}
