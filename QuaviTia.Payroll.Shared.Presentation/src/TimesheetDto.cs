/*
 * DTO for the hours in one EmployeePaymentPeriod, mapped both ways to Timesheet; Hours is a
 * non-nullable double defaulting to 0.
 */
using AutoMapper;

using QuaviTia.Payroll.Common;

using System;

namespace QuaviTia.Payroll.Shared.Presentation
{
    [AutoMap(typeof(QuaviTia.Payroll.Domain.Core.Model.Timesheet), ReverseMap = true)]
    public class TimesheetDto
    {
        public Guid Id { get; set; }
        [System.ComponentModel.DisplayName("Period")]
        public EmployeePaymentPeriod Period { get; set; }
        [System.ComponentModel.DisplayName("Hours")]
        public double Hours { get; set; }
    }
}
