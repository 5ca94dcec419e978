/*
 * Licensed service kinds, each tagged with an upper-case Description name. GetServices never adds
 * Core, so lookups for it find no entry.
 */
using System.ComponentModel;

namespace QuaviTiaI.Licensing
{
    public enum ServiceTypes
    {
        [Description("CORE")]
        Core = 0,
        [Description("PAYSLIPS")]
        Payslips = 1,
        [Description("TIMESHEETS")]
        Timesheets = 2,
        [Description("DOCUMENTS")]
        Documents = 3,
        [Description("EMPLOYEES")]
        Employees = 4,
        [Description("HR")]
        Hr = 5
    }
}
