/*
 * Records a company-level action as a category, an action type and an optional date, with a Guid
 * identity. Only Id has an explicit JSON name, so the other properties use the serializer's
 * default naming.
 */
using QuaviTia.Common.Domain.Logic.Interfaces.Persistence;
using QuaviTia.Payroll.Common;
using System;
using System.Text.Json.Serialization;

#nullable disable

namespace QuaviTia.Payroll.Domain.Core.Model
{
    public class CompanyWatermark : IEntity
    {
        [JsonPropertyName("id")]
        public virtual System.Guid Id { get; set; }

        public virtual CompanyWatermarkActionCategory ActionCategory { get; set; }
        public virtual WatermarkActionType ActionType { get; set; }
        public virtual DateTime? ActionDate { get; set; }
    }
}
