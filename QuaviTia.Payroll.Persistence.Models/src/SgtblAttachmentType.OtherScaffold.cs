/*
 * Defines an attachment type, with default and alternative descriptions, calculation status,
 * report order and an optional admin charge, and lists the SgtblEmployeeAttachment rows that use
 * it.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace QuaviTia.Payroll.Persistence.Models;

[ExcludeFromCodeCoverage]
public class SgtblAttachmentType
{
    public SgtblAttachmentType()
    {
        // Starts empty so a new type can take employee attachments before it is saved.
        SgtblEmployeeAttachment = new HashSet<SgtblEmployeeAttachment>();
    }

    public int AttachReference { get; set; }

    public string DefaultDescription { get; set; }

    public string AltDescription { get; set; }

    public string AttType { get; set; }

    public short? CalcStatus { get; set; }

    public short? CustomReportOrder { get; set; }

    public bool? AdminCharged { get; set; }

    public double? AdminCost { get; set; }

    /// <summary>
    /// An int?, while the band and history classes hold money figures as double?.
    /// </summary>
    public int? ProtectedEarnings { get; set; }

    public virtual ICollection<SgtblEmployeeAttachment> SgtblEmployeeAttachment { get; set; }
}
