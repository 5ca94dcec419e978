/*
 * A record of one employee attachment as processed on ProcessDate, identified by HistoryRef and
 * Instance. It holds the court order details and stored figures for protected earnings, attached
 * earnings, deductions and admin costs.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace QuaviTia.Payroll.Persistence.Models;

[ExcludeFromCodeCoverage]
public class SgtblAttachmentHistory
{
    /// <summary>
    /// Also the link to SgtblUpdateStatus through HistoryRefNavigation.
    /// </summary>
    public string HistoryRef { get; set; }

    public short Instance { get; set; }

    public int Reference { get; set; }

    public DateTime ProcessDate { get; set; }

    public int AttachReference { get; set; }

    public string DefaultDescription { get; set; }

    public string AltDescription { get; set; }

    public short CalcPriority { get; set; }

    public string CourtReference { get; set; }

    public DateTime? OrderIssuedDate { get; set; }

    public double? AdminCostTd { get; set; }

    public double? PredTotalAmt { get; set; }

    public double? ProtdEarns { get; set; }

    /// <summary>
    /// Fields with the Cf, Cfcur, Cur, Hol and Td suffixes hold separate variants of the same
    /// measures; this class stores each one without deriving it from another.
    /// </summary>
    public double? ProtdEarnsCf { get; set; }

    public double? AttachTd { get; set; }

    public double? AttachCf { get; set; }

    public double? AttachCfcur { get; set; }

    public double? ProtdEarnsCfcur { get; set; }

    public double? AmtPercCur { get; set; }

    public double? ProtdEarnsCur { get; set; }

    public double? AmtDednCur { get; set; }

    public double? AttachEarnsCur { get; set; }

    public double? AmtPercHol { get; set; }

    public double? ProtdEarnsHol { get; set; }

    public double? AmtDednHol { get; set; }

    public double? AttachEarnsHol { get; set; }

    /// <summary>
    /// The Total fields are stored values and are not computed here from the Cur and Hol fields.
    /// </summary>
    public double? TotalProtdEarns { get; set; }

    public double? TotalAmtDedn { get; set; }

    public double? TotalAttachEarns { get; set; }

    public double? AdminCost { get; set; }

    public double? TotalDeductedTd { get; set; }

    public virtual SgtblUpdateStatus HistoryRefNavigation { get; set; }
}
