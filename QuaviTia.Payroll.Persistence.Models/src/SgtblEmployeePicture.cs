/*
 * Holds an employee's picture as a string and a byte array, keyed by Reference and linked back to
 * SgtblEmployeePersonal.
 */
using System.Diagnostics.CodeAnalysis;

namespace QuaviTia.Payroll.Persistence.Models;

[ExcludeFromCodeCoverage]
public class SgtblEmployeePicture
{
    public int Reference { get; set; }

    public string Picture { get; set; }

    public byte[] Memo { get; set; }

    public virtual SgtblEmployeePersonal ReferenceNavigation { get; set; }
}
