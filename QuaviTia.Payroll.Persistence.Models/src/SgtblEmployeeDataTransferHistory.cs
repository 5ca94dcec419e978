/*
 * Logs one action against an employee: a string id, the employee id, and an optional action type
 * and date.
 */
using System;

namespace QuaviTia.Payroll.Persistence.Models
{
    public class SgtblEmployeeDataTransferHistory
    {
        public string Id { get; set; }
        public string EmployeeId { get; set; }
        public short? ActionType { get; set; }
        public DateTime? ActionDate { get; set; }
    }
}
