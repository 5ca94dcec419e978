using QuaviTia.Payroll.UI.Common.Parameters;

namespace QuaviTia.Payroll.UI.Update.Interfaces
{
    /// <summary>
    /// The parameters of the employee updates screen opened on its own: the signed-in user's API
    /// parameters.
    /// </summary>
    public interface IUpdateUIParameters : IAuthenticatedUIParameters
    {
    }
}
