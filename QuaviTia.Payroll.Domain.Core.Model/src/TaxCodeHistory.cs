/*
 * Records a tax code string with its date and week-1 flag, numbered by Reference.
 */
using System;
using QuaviTia.Payroll.Common;
using QuaviTia.Common.Domain.Logic.Interfaces.Persistence;
using System.Text.Json.Serialization;

namespace QuaviTia.Payroll.Domain.Core.Model
{
    /// <inheritdoc cref="IEntity" />
    public class TaxCodeHistory : IEntity
    {
        [JsonPropertyName("id")]
        public virtual Guid Id { get; set;}

        [JsonPropertyName("reference")]
        public virtual int Reference { get; set; }

        [JsonPropertyName("taxCodeDate")]
        public virtual DateTime? TaxCodeDate { get; set; }

        /// <summary>
        /// This is plain text, not the TaxCode class.
        /// </summary>
        [JsonPropertyName("taxCode")]
        public virtual string TaxCode { get; set; }

        /// <summary>
        /// The C# name Wk1BasisFlag is serialized as week1Basis, so JSON must use that name.
        /// </summary>
        [JsonPropertyName("week1Basis")]
        public virtual bool Wk1BasisFlag { get; set; }
    }
}
