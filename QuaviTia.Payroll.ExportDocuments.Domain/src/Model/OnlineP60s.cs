/*
 * Wraps P60s for sending, with flags to suppress emails and notifications.
 */
using System.Collections.Generic;
using System.Text.Json.Serialization;
using QuaviTia.Common.Domain.Logic.Interfaces.Persistence;

namespace QuaviTia.Payroll.ExportDocuments.Domain.Model
{
    public class OnlineP60s : IEntity
    {
        public virtual System.Guid Id { get; set; }

        [JsonPropertyName("suppressEmails")]
        public bool SuppressEmails { get; set; }

        [JsonPropertyName("suppressNotifications")]
        public bool SuppressNotifications { get; set; }

        /// <summary>
        /// Starts as an empty list, so a batch with no P60s added serialises as an empty array, not
        /// null.
        /// </summary>
        [JsonPropertyName("p60s")]
        public List<OnlineP60> P60s { get; set; } = new List<OnlineP60>();
    }
}
