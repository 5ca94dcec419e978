/*
 * Records hours worked against one EmployeePaymentPeriod.
 */
using System;
using QuaviTia.Common.Domain.Logic.Interfaces.Persistence;
using QuaviTia.Payroll.Common;
using System.Text.Json.Serialization;

namespace QuaviTia.Payroll.Domain.Core.Model
{
    /// <inheritdoc cref="IEntity" />
    public class Timesheet : IEntity
    {
        [JsonPropertyName("id")]
        public virtual Guid Id { get; set; }

        /// <summary>
        /// Period and Hours lack JsonPropertyName, so default options serialize them as Period and
        /// Hours.
        /// </summary>
        public EmployeePaymentPeriod Period { get; set; }

        public double Hours { get; set; }
    }
}
