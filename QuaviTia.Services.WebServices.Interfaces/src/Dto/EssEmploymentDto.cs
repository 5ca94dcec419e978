/*
 * Carries one employment's works number, dates, pay frequency, director status, department and
 * cost centre.
 */
using AutoMapper;
using QuaviTia.Payroll.Domain.Core.Model;
using QuaviTia.Payroll.Domain.Core.Model.Types;
using QuaviTia.Payroll.Common;
using System;

namespace QuaviTia.Services.WebServices.Interfaces.Dto
{
    /// <summary>
    /// Maps only from Employment to this DTO, with no reverse map, so AutoMapper cannot build an
    /// Employment from it.
    /// </summary>
    [AutoMap(typeof(Employment))]
    public class EssEmploymentDto
    {
        public Guid Id { get; set; }
        public String WorksNumber { get; set; }
        public DateTime? StartDate { get; set; }
        public DateTime? EndDate { get; set; }
        public EmployeePaymentPeriod? PaymentFrequency { get; set; }
        public String RtiId { get; set; }
        public DirectorStatus DirectorStatus { get; set; }
        public EssDepartmentDto Department { get; set; }
        public EssCostCentreDto CostCentre { get; set; }
    }
}
