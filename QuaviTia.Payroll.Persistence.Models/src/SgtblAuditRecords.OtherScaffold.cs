/*
 * A partial class for one audit entry: Reference and Instance, with the acting UserName, Details
 * text and DateOfAction.
 */
using System;

namespace QuaviTia.Payroll.Persistence.Models;

public partial class SgtblAuditRecords
{
    public int Reference { get; set; }

    public int Instance { get; set; }

    public DateTime? DateOfAction { get; set; }

    public string UserName { get; set; }

    public string Details { get; set; }
}
