using QuaviTia.Payroll.UI.Common.Parameters;

namespace QuaviTia.Payroll.UI.Import.Models
{
    /// <summary>
    /// The parameters of the import screen opened on its own: the signed-in user's API parameters.
    /// </summary>
    public interface IImportUIParameters : IAuthenticatedUIParameters
    {
    }
}
