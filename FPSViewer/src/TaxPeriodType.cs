/*
 * COM-visible tax period choice with a fixed GUID; monthly is zero, the default.
 */
using System;
using System.Runtime.InteropServices;

[ComVisibleAttribute(true)]
[Guid("9236F480-A5C7-4B9B-984E-7EB069708FA0")]
public enum TaxPeriodType
{
    eTPMonthly,
    eTPQuarterly
}
