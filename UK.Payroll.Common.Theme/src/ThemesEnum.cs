using System.ComponentModel;

namespace UK.Payroll.Common.Theme
{
    /// <summary>The themes the modules can be shown in.</summary>
    public enum ThemesEnum
    {
        [Description("Standard")]
        SBSTheme
    }
}
