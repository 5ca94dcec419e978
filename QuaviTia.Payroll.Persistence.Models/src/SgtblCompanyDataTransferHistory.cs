/*
 * One transfer history entry with a string Id and an optional action category, type and date.
 */
using System;

namespace QuaviTia.Payroll.Persistence.Models;

public class SgtblCompanyDataTransferHistory
{
    public string Id { get; set; }

    public short? ActionCategory { get; set; }

    public short? ActionType { get; set; }

    public DateTime? ActionDate { get; set; }
}
