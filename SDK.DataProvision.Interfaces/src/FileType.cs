/*
 * Lists the file formats a provider can handle; Unknown is zero, so it is the default value.
 */
using System.ComponentModel;

namespace SDK.DataProvision.Interfaces
{
    public enum FileType
    {
        [Description("Unknown")]
        Unknown,
        [Description("CSV")]
        CSV,
        [Description("XML")]
        XML,
        [Description("Additional")]
        Additional,
    }
}
