/*
 * Reads claim submissions as a query, either directly or through a task that yields the query.
 */
using System.Linq;
using System.Threading.Tasks;
using QuaviTia.Payroll.JRS.Domain.Model;

namespace QuaviTia.Payroll.JRS.Domain.Interfaces
{
    public interface IClaimSubmissionRepository 
    {
        IQueryable<ClaimSubmission> GetAll();
        Task<IQueryable<ClaimSubmission>> GetAllAsync();
    }
}
