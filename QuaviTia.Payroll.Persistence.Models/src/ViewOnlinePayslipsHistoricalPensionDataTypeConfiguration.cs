/*
 * Maps the ViewOnlinePayslipsHistoricalPensionData entity for EF Core onto
 * view_onlinepayslips_historicalpensiondata. Each row is keyed by the Reference and ProcessDate
 * pair, and each mapped property is bound to an explicitly named column.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace QuaviTia.Payroll.Persistence.Models
{
    internal class ViewOnlinePayslipsHistoricalPensionDataTypeConfiguration : IEntityTypeConfiguration<ViewOnlinePayslipsHistoricalPensionData>
    {
        /// <summary>
        /// Rows that share one Reference and ProcessDate pair resolve to a single tracked instance,
        /// so that pair must be unique for each row.
        /// </summary>
        public void Configure(EntityTypeBuilder<ViewOnlinePayslipsHistoricalPensionData> entity)
        {
            // Table & Column Mappings
            entity.ToTable("view_onlinepayslips_historicalpensiondata");

            // Primary Key
            entity.HasKey(e => new {e.Reference, e.ProcessDate});

            // Properties
            entity.Property(e => e.ProcessDate).HasColumnName("processDate");
            // This spells out the name EF Core would use by convention anyway, so renaming the
            // property leaves the column binding unchanged.
            entity.Property(e => e.Reference).HasColumnName("Reference");
            entity.Property(e => e.PensionIncPerPeriod).HasColumnName("pensionIncPerPeriod");
            entity.Property(e => e.EmployerPensionPerPeriod).HasColumnName("employerPensionPerPeriod");
            entity.Property(e => e.EmployeePensionAPCPerPeriod).HasColumnName("employeePensionAPCPerPeriod");
            entity.Property(e => e.EmployerPensionAPCPerPeriod).HasColumnName("employerPensionAPCPerPeriod");
            // These four column names put the property's words in a different order, so renaming
            // either side means updating the matching line here.
            entity.Property(e => e.EmployerPensionTD).HasColumnName("PensnEmployerTD");
            entity.Property(e => e.EmployeePensionTD).HasColumnName("PensnEmployeeTD");
            entity.Property(e => e.EmployerAPCTD).HasColumnName("PensAPCEmployerTD");
            entity.Property(e => e.EmployeeAPCTD).HasColumnName("PensAPCEmployeeTD");
        }
    }
}
