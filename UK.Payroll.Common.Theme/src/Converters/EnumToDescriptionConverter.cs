namespace UK.Payroll.Common.Theme.Converters
{
    /// <summary>
    /// Shows a value of enum T as its [Description] text and back; the theme's name for the MVVM
    /// framework's converter of the same name.
    /// </summary>
    public class EnumToDescriptionConverter<T> : Druid.MVVM.WPF.Converters.EnumToDescriptionConverter<T> where T : struct
    {
    }
}
