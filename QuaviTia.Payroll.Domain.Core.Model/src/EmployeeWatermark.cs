/*
 * Records an action type and optional date against an employee's Guid; as in CompanyWatermark,
 * only Id carries an explicit JSON name.
 */
using QuaviTia.Common.Domain.Logic.Interfaces.Persistence;
using QuaviTia.Payroll.Common;
using System;
using System.Text.Json.Serialization;

#nullable disable

namespace QuaviTia.Payroll.Domain.Core.Model
{
    public class EmployeeWatermark : IEntity
    {
        [JsonPropertyName("id")]
        public virtual System.Guid Id { get; set; }

        public virtual System.Guid EmployeeId { get; set; }

        public virtual WatermarkActionType ActionType { get; set; }

        public virtual DateTime? ActionDate { get; set; }
    }
}
