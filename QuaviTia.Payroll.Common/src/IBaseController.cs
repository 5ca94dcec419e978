namespace QuaviTia.Payroll.Common
{
    /// <summary>
    /// Marks a controller of a payroll API module; the API hands out controllers by this type.
    /// </summary>
    public interface IBaseController
    {
    }
}
