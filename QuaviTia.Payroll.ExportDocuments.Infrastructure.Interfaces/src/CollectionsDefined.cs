using System.Runtime.Serialization;

namespace QuaviTia.Payroll.ExportDocuments.Infrastructure.Interfaces
{
    /// <summary>
    /// The collections of the uploaded documents cache.
    /// </summary>
    public enum CollectionsDefined
    {
        [EnumMember(Value = "Payslips")]
        Payslips,

        [EnumMember(Value = "P60s")]
        P60s,
    }
}
