using System;
using System.ComponentModel.DataAnnotations;

namespace QuaviTia.Payroll.Domain.Core.Model
{
    /// <summary>
    /// Watermark Key-Value model
    /// </summary>
    public class Watermark
    {
        /// <summary>
        /// The key for the watermark
        /// It's important to always use the same string for the watermark key
        /// </summary>
        [Required]
        public string Key { get; set; }

        /// <summary>
        /// The value of the watermark
        /// </summary>
        public DateTime? Value { get; set; }
    }
}
