/*
 * Lists the report output kinds, each with a display description. The type-level default attribute
 * names Print.
 */
namespace Common.UI.Reporting
{
    using System.ComponentModel;

    [DefaultValue(ReportFormat.Print)]
    public enum ReportFormat
    {
        [Description("Print")]
        Print,

        [Description("Email")]
        Email,

        [Description("Export")]
        Export,

        [Description("PDF")]
        PDF,

        [Description("Preview")]
        Preview
    }
}
