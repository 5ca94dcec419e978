/*
 * Declares an async file delete with retry, reporting the outcome through IResult.
 */
using System.Threading.Tasks;

namespace QuaviTia.Payroll.Common
{
    public interface IDeleteFileHelper
    {
        Task<IResult> DeleteFileWithRetry(string pathToFile);
    }
}
