/*
 * One key/value setting of a business, with Value held as a string and Schema beside it. UpdatedAt
 * is nullable while CreatedAt always holds a value.
 */
using System;

namespace QuaviTia.Payroll.Employees.HR.Infrastructure.Interfaces.DTOs.Org
{
    public class BusinessSettingDto
    {
        public Guid BusinessId { get; set; }
        public string Key { get; set; }
        public string OwnerId { get; set; }
        public string ReadMode { get; set; }
        public string WriteMode { get; set; }
        public DateTimeOffset CreatedAt { get; set; }
        public string CreatedBy { get; set; }
        public string Value { get; set; }
        public string Schema { get; set; }
        public DateTimeOffset? UpdatedAt { get; set; }
        public string UpdatedBy { get; set; }
    }
}
