/*
 * Company watermark data object mapped both ways with the domain CompanyWatermark by AutoMapper.
 * It records an action type and an action category against an employee Id, with an ActionDate that
 * may be null.
 */
using System;
using AutoMapper;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.Domain.Core.Model;
using System.ComponentModel;

namespace QuaviTia.Payroll.Shared.Presentation
{
    [AutoMap(typeof(CompanyWatermark), ReverseMap = true)]
    public class CompanyWatermarkDto
    {
        public Guid Id { get; set; }

        [DisplayName("Employee Id")]
        public Guid EmployeeId { get; set; }

        [DisplayName("Watermark Action Type")]
        public WatermarkActionType ActionType { get; set; }

        [DisplayName("Company Watermark Action Category")]
        public CompanyWatermarkActionCategory ActionCategory { get; set; }

        [DisplayName("Action Date")]
        public DateTime? ActionDate { get; set; }
    }
}
