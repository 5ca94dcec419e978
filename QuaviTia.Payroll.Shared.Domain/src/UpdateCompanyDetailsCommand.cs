/*
 * Writes a CompanyDetails object back through the repository. The synchronous Execute delegates to
 * Update, and the awaitable ExecuteAsync delegates to UpdateAsync.
 */
using System.Threading.Tasks;
using QuaviTia.Common.Domain.Logic.Interfaces.Persistence;

namespace QuaviTia.Payroll.Shared.Domain
{
    public class UpdateCompanyDetailsCommand : IBaseCommand
    {
        private readonly ICompanyDetailsRepository _repository;

        public UpdateCompanyDetailsCommand(ICompanyDetailsRepository repository)
        {
            _repository = repository;
        }

        /// <summary>
        /// Only this synchronous form is virtual, so subclasses can override it but not
        /// ExecuteAsync.
        /// </summary>
        public virtual void Execute(CompanyDetails companyDetails)
        {
            _repository.Update(companyDetails);
        }

        public async Task ExecuteAsync(CompanyDetails companyDetails)
        {
            await _repository.UpdateAsync(companyDetails);
        }
    }
}
