/*
 * Maps an employee's auto-enrolment records for a pension scheme onto the
 * sgtbl_EmployeeAutoEnrolment table. Each row is tied to its employee details through
 * EmployeeReference. The configuration defines a four-column key, an index on the employee column
 * and the required link back to the employee.
 */
using System;

namespace QuaviTia.Payroll.Persistence.Models
{
    using System;
    using Microsoft.EntityFrameworkCore;
    using Microsoft.EntityFrameworkCore.Metadata.Builders;
    using Microsoft.EntityFrameworkCore.Storage.ValueConversion;
    using System.ComponentModel.DataAnnotations.Schema;

   

    public partial class SgtblEmployeeAutoEnrolment
    {
        public int EmployeeReference { get; set; }

        [Column(TypeName = "varchar (25)")]
        public string PensionScheme { get; set; }

        [Column(TypeName = "timestamp")]
        public DateTime DateLogged { get; set; }

        [Column(TypeName = "varchar (15)")]
        public string EnrolmentType { get; set; }

        [Column(TypeName = "timestamp")]
        public DateTime? DateDone { get; set; }

        /// <summary>
        /// When the enrolment event was completed, as the SDK's auto-enrolment mapping
        /// (SDK.Persistence.nHibernate) loads it.
        /// </summary>
        [Column(TypeName = "timestamp")]
        public DateTime? DateCompleted { get; set; }

        [Column(TypeName = "varchar (20)")]
        public string Status { get; set; }

        [Column(TypeName = "varchar (255)")]
        public string Reason { get; set; }

        public bool TransferAvc { get; set; }

        public int? PaySchemeRef { get; set; }

        [Column(TypeName = "double precision")]
        public double? LeaveRequestAvc { get; set; }

        [Column(TypeName = "varchar (30)")]
        public string OptOutMethod { get; set; }

        public virtual SgtblEmployeeDetails EmployeeReferenceNavigation { get; set; }
    }

    internal class SgtblEmployeeAutoEnrolmentTypeConfiguration : IEntityTypeConfiguration<SgtblEmployeeAutoEnrolment>
    {
        public void Configure(EntityTypeBuilder<SgtblEmployeeAutoEnrolment> entity)
        {
            entity.ToTable("sgtbl_EmployeeAutoEnrolment");

            // A row is unique per employee, scheme, logged timestamp and enrolment type, so
            // logging the same type for the same scheme twice needs distinct DateLogged values.
            // Because PensionScheme and EnrolmentType are key parts, EF Core treats them as
            // required and will not save a null in either.
            entity.HasKey(e => new { e.EmployeeReference, e.PensionScheme, e.DateLogged, e.EnrolmentType })
                .HasName("PrimaryKey");

            entity.HasIndex(e => e.EmployeeReference)
                .HasName("sgtbl_EmployeeDetailssgtbl_EmployeeAutoEnrolment");

            // EmployeeReference is a non-nullable int, so the relationship is required. With no
            // delete behaviour stated, EF Core cascades deletion of the employee details to these
            // rows.
            entity.HasOne(d => d.EmployeeReferenceNavigation)
                .WithMany(p => p.SgtblEmployeeAutoEnrolment)
                .HasForeignKey(d => d.EmployeeReference)
                .HasConstraintName("sgtbl_EmployeeDetailssgtbl_EmployeeAutoEnrolment");
        }
    }
}
