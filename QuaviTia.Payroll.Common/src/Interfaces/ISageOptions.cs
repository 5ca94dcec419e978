namespace QuaviTia.Payroll.Common.Interfaces
{
    /// <summary>
    /// The options of a module that reaches online services (its addresses, sign-in values and
    /// limits); each module's options interface adds its own settings.
    /// </summary>
    public interface ISageOptions
    {
    }
}
