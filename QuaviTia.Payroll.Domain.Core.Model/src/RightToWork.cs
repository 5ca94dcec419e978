/*
 * Records one right-to-work document by its type and optional expiry date, plus a confirmation
 * status.
 */
using System;
using System.Text.Json.Serialization;
using QuaviTia.Payroll.Common;
using QuaviTia.Common.Domain.Logic.Interfaces.Persistence;

namespace QuaviTia.Payroll.Domain.Core.Model
{
    /// <inheritdoc cref="IEntity" />
    public class RightToWork : IEntity
    {
        [JsonPropertyName("id")]
        public virtual Guid Id { get; set; }

        [JsonPropertyName("documentType")]
        public virtual RightToWorkDocumentType DocumentType { get; set; }

        [JsonPropertyName("expiryDate")]
        public virtual DateTime? ExpiryDate { get; set; }

        /// <summary>
        /// ConfirmStatus is a plain int rather than an enum, so any integer deserializes and no set
        /// of values is enforced here.
        /// </summary>
        [JsonPropertyName("confirmStatus")]
        public virtual int ConfirmStatus { get; set; }
    }
}
