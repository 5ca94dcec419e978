/*
 * Lists the categories of incoming mail. Each member carries a Description attribute holding its
 * display label, and the first member's label is "All".
 */
using System.ComponentModel;

namespace QuaviTia.Payroll.ComplianceReporting.Domain
{
    public enum FormCategory
    {
        [Description("All")] IncomingFormAll,

        [Description("P6/P6B")] IncomingFormP6,

        [Description("P9")] IncomingFormP9,

        [Description("SL1")] IncomingFormSL1,

        [Description("SL2")] IncomingFormSL2,

        [Description("Reminder")] IncomingFormAR,

        [Description("Notice")] IncomingFormNOT,

        [Description("RTI")] IncomingFormRTI,
        
        [Description("PGL1")] IncomingFormPGL1,

        [Description("PGL2")] IncomingFormPGL2
    }
}
