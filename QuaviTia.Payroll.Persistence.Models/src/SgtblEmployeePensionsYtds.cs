/*
 * Stores pension totals for one tax year per employee and scheme; EmployeeRef, SchemeRef and
 * JoinedScheme repeat the same-named properties of SgtblEmployeePensions.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace QuaviTia.Payroll.Persistence.Models;

[ExcludeFromCodeCoverage]
public class SgtblEmployeePensionsYtds
{
    public int EmployeeRef { get; set; }

    public short SchemeRef { get; set; }

    public DateTime JoinedScheme { get; set; }

    public DateTime EndOfTaxYear { get; set; }

    public double? EmployeeTd { get; set; }

    public double? EmployerTd { get; set; }

    public double? Avctd { get; set; }

    public double? SalarySacrificeTd { get; set; }

    public double? Apctd { get; set; }

    public double? EmployerApctd { get; set; }
    /// <summary>
    /// Points back to the parent row, whose SgtblEmployeePensionsYtds collection holds rows like
    /// this one.
    /// </summary>
    public virtual SgtblEmployeePensions SgtblEmployeePensions { get; set; }
}
