/*
 * Employee watermark data object mapped both ways with the domain EmployeeWatermark by AutoMapper.
 * Unlike the company watermark, it has no action category, only an action type and a date that may
 * be null.
 */
using System;
using AutoMapper;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.Domain.Core.Model;
using System.ComponentModel;

namespace QuaviTia.Payroll.Shared.Presentation
{
    [AutoMap(typeof(EmployeeWatermark), ReverseMap = true)]
    public class EmployeeWatermarkDto
    {
        public Guid Id { get; set; }

        [DisplayName("Employee Id")]
        public Guid EmployeeId { get; set; }

        [DisplayName("Action Type")]
        public WatermarkActionType ActionType { get; set; }

        [DisplayName("Action Date")]
        public DateTime? ActionDate { get; set; }
    }
}
