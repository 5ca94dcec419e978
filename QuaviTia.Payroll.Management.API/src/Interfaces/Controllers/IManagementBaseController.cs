namespace QuaviTia.Payroll.Management.API.Interfaces.Controllers;

/// <summary>
///     Marks a controller of the payroll management API; the API hands out controllers by this type.
/// </summary>
public interface IManagementBaseController
{
}
