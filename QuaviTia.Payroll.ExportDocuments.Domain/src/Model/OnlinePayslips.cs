/*
 * Wraps payslips for sending, with flags to suppress emails and notifications. Unlike OnlineP60s,
 * Payslips has no initialiser and stays null until assigned.
 */
using System.Collections.Generic;
using System.Text.Json.Serialization;
using QuaviTia.Common.Domain.Logic.Interfaces.Persistence;

namespace QuaviTia.Payroll.ExportDocuments.Domain.Model
{
    public class OnlinePayslips : IEntity
    {
        /// <summary>
        /// Virtual, so a subclass or proxy can override it.
        /// </summary>
        public virtual System.Guid Id { get; set; }


        [JsonPropertyName("suppressEmails")]
        public bool SuppressEmails { get; set; }


        [JsonPropertyName("suppressNotifications")]
        public bool SuppressNotifications { get; set; }

        /// <summary>
        /// The payslips.
        /// </summary>
        [JsonPropertyName("payslips")]
        public List<OnlinePayslip> Payslips { get; set; }
    }
}
