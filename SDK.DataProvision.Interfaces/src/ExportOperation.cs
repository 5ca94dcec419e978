/*
 * Names the two modes an export can run in, each with display text.
 */
using System.ComponentModel;

namespace SDK.DataProvision.Interfaces
{
    public enum ExportOperation
    {
        [Description("Export")]
        Export,
        [Description("Preview")]
        Preview
    }
}
