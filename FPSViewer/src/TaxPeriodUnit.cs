/*
 * COM-visible tax period unit with a fixed GUID; week is zero, the default.
 */
using System;
using System.Runtime.InteropServices;

[ComVisibleAttribute(true)]
[Guid("6997C2F2-9917-4097-A788-7999FBED9A12")]
public enum TaxPeriodUnit
{
    eWeek,
    eMonth
}
