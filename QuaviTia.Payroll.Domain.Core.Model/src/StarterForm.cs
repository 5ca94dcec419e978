/*
 * Holds a starter's form details: the starting-work form, the statement, the tax code text, dates,
 * a week-1 basis flag and two P45 amounts.
 */
using System;
using QuaviTia.Payroll.Common;
using QuaviTia.Common.Domain.Logic.Interfaces.Persistence;
using System.Text.Json.Serialization;

namespace QuaviTia.Payroll.Domain.Core.Model
{
    /// <inheritdoc cref="IEntity" />
    public class StarterForm : IEntity
    {
        [JsonPropertyName("id")]
        public virtual Guid Id { get; set; }

        [JsonPropertyName("startingWorkForm")]
        public virtual StartingWorkForm StartingWorkForm { get; set; }

        [JsonPropertyName("p46Statements")]
        public virtual Statements P46Statements { get; set; }

        /// <summary>
        /// Tax is kept as raw text; the TaxCode class can split such a string into regime, prefix,
        /// number and suffix.
        /// </summary>
        [JsonPropertyName("tax")]
        public virtual string Tax { get; set; }

        [JsonPropertyName("startDate")]
        public virtual DateTime? StartDate { get; set; }

        [JsonPropertyName("endDate")]
        public virtual DateTime? EndDate { get; set; }

        [JsonPropertyName("week1Basis")]
        public virtual bool Week1Basis { get; set; }

        /// <summary>
        /// P45Gross and P45Tax are non-nullable doubles, so an omitted value reads as 0.
        /// </summary>
        [JsonPropertyName("p45Gross")]
        public virtual double P45Gross { get; set; }

        [JsonPropertyName("p45Tax")]
        public virtual double P45Tax { get; set; }
    }
}
